/*
 * Shows the level-complete popup: it rates the player's leftover time against the level's time
 * limit to award one to three stars, counts the win and bonus coins up on screen, then banks coins
 * and unlocks the next level when Next is pressed. Start does all the scoring and schedules the
 * coin counters and star sounds through Invoke, so each scheduled method name must match its
 * string exactly. The static ad counters keep their values across scene loads, which lets ad
 * alternation carry on from one win to the next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WInpopup : MonoBehaviour
{
    public GameObject Fade_In;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
    public GameObject Star;
    public Text WinCoins_txt;
    public Text BounsCoins_txt;
    public Text YouGetStar;
    int Wincoins;
    int Bounscoins;
    int WinCoinsCounter;
    int BounsCoinsCounter;
    float StarCounterCal;
    int StarCounter;
    /// <summary>
    /// Static ad state, shared by every popup instance and kept after scene changes.
    /// </summary>
    static int incrementShowAds = 0;
    static int min1 = 1, max1 = 2, isAdsTurn = 1;
    // Start is called before the first frame update
    void Start()

    {
        // One third of the level time in seconds, e.g. a 2-minute limit gives 2 * 60 / 3 = 40, so
        // the star bands become below 40, 40 to 79, and 80 to 120 seconds left.
        StarCounterCal = PlayGameManage.Instance.LevelCompletTime[LevelManuManage.PlayLevel] * 60 / 3;

        // Ten coins per bottle, e.g. 5 bottles give 50.
        Wincoins = PlayGameManage.Instance.TotalBottleInLevel[LevelManuManage.PlayLevel] * 10;
        // If more time is left than three thirds, no branch matches and StarCounter stays 0.
        if (StarCounterCal > PlayGameManage.Instance.TimerCountDowun)
        {
            StarCounter = 1;
            Star1.gameObject.SetActive(true);
            Star2.gameObject.SetActive(false);
            Star3.gameObject.SetActive(false);
            YouGetStar.text = "You Get Zero Star";
        }
        else if (StarCounterCal * 2 > PlayGameManage.Instance.TimerCountDowun && StarCounterCal <= PlayGameManage.Instance.TimerCountDowun)
        {
            StarCounter = 2;
            Star1.gameObject.SetActive(true);
            Star2.gameObject.SetActive(true);
            Star3.gameObject.SetActive(false);
            // Integer division, e.g. 50 / 3 = 16.
            Bounscoins = Wincoins / 3;
            YouGetStar.text = "You Get Zero Star";
            
        }
        else if (StarCounterCal * 2 <= PlayGameManage.Instance.TimerCountDowun && StarCounterCal * 3 >= PlayGameManage.Instance.TimerCountDowun)
        {
            StarCounter = 3;
            Star1.gameObject.SetActive(true);
            Star2.gameObject.SetActive(true);
            Star3.gameObject.SetActive(true);
            // Divides before multiplying, e.g. 50 / 3 * 2 = 32, not 33.
            Bounscoins = Wincoins / 3 * 2;
			YouGetStar.text = "You Get One Star";
            Star.SetActive(true);
            GameManager.AddStar(1);
        }
        print("LevelStar = " + LevelManuManage.PlayLevel+"LevelStar=" + StarCounter);

        // Key is the level number plus "LevelStar", e.g. "5LevelStar". Only a better result
        // overwrites the stored best.
        if (PlayerPrefs.GetInt(LevelManuManage.PlayLevel + "LevelStar") < StarCounter)
        {
            PlayerPrefs.SetInt(LevelManuManage.PlayLevel + "LevelStar", StarCounter);
        }
        IncressWinCoinsAnim();
        IncressBounsCoinsAnim();
        Invoke("Star1Play", 1);
        Invoke("StarP2lay", 1.3f);
        Invoke("StarP3lay", 2);
        Invoke("StarPlay", 2.3f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void IncressWinCoinsAnim()
    {
        if (WinCoinsCounter <= Wincoins)
        {
            WinCoins_txt.text = WinCoinsCounter.ToString();
            // Steps one coin every 1/Wincoins seconds, so the count reaches the total in about one
            // second.
            Invoke("WinCoinsCounter_Incress", 1f / Wincoins);
        }

    }
    void WinCoinsCounter_Incress()
    {
        WinCoinsCounter++;
        IncressWinCoinsAnim();
    }

    void IncressBounsCoinsAnim()
    {
        if (BounsCoinsCounter <= Bounscoins)
        {
            BounsCoins_txt.text = BounsCoinsCounter.ToString();
            // Uses the win total for its delay, so the bonus counts at the same pace and finishes
            // before the win count.
            Invoke("BounsCoinsCounter_Incress", 1f / Wincoins);
        }

    }
    void BounsCoinsCounter_Incress()
    {
        BounsCoinsCounter++;
        IncressBounsCoinsAnim();
    }

    public void NextBtn_Press()

    {
        LevelManuManage.PlayLevel++;
        if (LevelManuManage.PlayLevel > GameManager.GetUnlockLevel())
        {
            GameManager.SetUnlockLevel(LevelManuManage.PlayLevel);
        }

        // Coins are banked only here, not when the popup opens.
        GameManager.AddCoins(Bounscoins + Wincoins);
        Fade_In.SetActive(true);
        // The one-second delay lets the fade-in play before the scene changes.
        Invoke("LoadLevel", 1);

    }

    void LoadLevel()
    {
        // Ads run while the stored value is "Yes", until No Ads stores "No". A missing key reads as "Yes".
        if (PlayerPrefs.GetString("IsCanShow", "Yes").Equals("Yes"))
        {
            AdMgmnt();
        }
        SceneManager.LoadScene("LevelManu");
    }

    public void StarPlay()
    {
        AudioManager.instance.play("Star");
    }

    public void Star1Play()

    {
        AudioManager.instance.play("Star1");
    }
    public void StarP2lay()

    {
        AudioManager.instance.play("Star2");
    }
    public void StarP3lay()

    {
        AudioManager.instance.play("Star3");
    }

    #region AdMgmnt

    void AdMgmnt()
    {
        incrementShowAds++;
        // The integer Random.Range excludes its maximum, so with 1 and 2 it always returns 1, and
        // the first call after a reset matches.
        int randomPick = Random.Range(min1, max1);
        print(incrementShowAds + " == " + randomPick + " || " + incrementShowAds + " == " + max1);
        if (incrementShowAds == randomPick || incrementShowAds == max1)
        {
            // Flips between interstitial and video ads on each ad shown.
            if (isAdsTurn == 1)
            {
                Debug.Log("SHOW ADMOB ADS");
                isAdsTurn = 2;
                AdsManager.Instance.ShowInterstitial();
            }
            else if (isAdsTurn == 2)
            {
                Debug.Log("SHOW Vid ADS");
                isAdsTurn = 1;
                AdsManager.Instance.ShowVideoAdsUntiy();
            }
            incrementShowAds = 0;
            print("Shown.. "+incrementShowAds);
        }
    }
    #endregion
}
