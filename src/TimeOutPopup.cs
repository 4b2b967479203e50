/*
 * Game-over popup that offers a retry or a paid skip to the next level, each of which may first
 * show an ad before fading out and loading a scene a second later. The ad counters are static, so
 * they keep their values when a scene load replaces this popup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimeOutPopup : MonoBehaviour
{
    
    public int SkinLevelValue;
    public Button SkipBtn;
    public GameObject FadeIn;
    /// <summary>
    /// Static fields keep the ad rotation across popups, since each scene load creates a new
    /// instance.
    /// </summary>
    static int min1 = 1, max1 = 2,isAdsTurn=1,incrementShowAds;
    // Start is called before the first frame update
    void Start()
    {
        if (GameManager.GetCoins()<SkinLevelValue)
        {
            // Checked once at start; the skip handler checks the balance again before charging.
            SkipBtn.interactable = false;
        }
    }
    public void RetryBtn_press() {
        // A missing key reads as "Yes", so ads run until No Ads stores "No".
        if (PlayerPrefs.GetString ("IsCanShow", "Yes").Equals ("Yes")) {
            AdMgmnt ();
        }
        FadeIn.SetActive (true);
        Invoke ("LoadLevel", 1);
    }
    void LoadLevel()
    {
        SceneManager.LoadScene ("PlayGame");
    }
    public void SkipBtn_Press()
    {
        if (GameManager.GetCoins () >= SkinLevelValue) {
            if (PlayerPrefs.GetString ("IsCanShow", "Yes").Equals ("Yes")) {
                AdMgmnt ();
            }
            GameManager.DecressCoins (SkinLevelValue);
            // The skipped level counts as passed: the next level is unlocked before returning to
            // the level menu.
            LevelManuManage.PlayLevel++;
            GameManager.SetUnlockLevel (LevelManuManage.PlayLevel);
            FadeIn.SetActive (true);
            Invoke ("LevelManuopan", 1);
        }

    }
    void LevelManuopan()
    {
        SceneManager.LoadScene ("LevelManu");
    }


    //=========================ADS MGMNT


    void AdMgmnt()
    {
        incrementShowAds++;
        // The integer Random.Range with 1 and 2 always returns 1, so the counter goes from 0 to 1,
        // matches, and resets, and each call shows an ad.
        int rand = UnityEngine.Random.Range(min1,max1);
        print(incrementShowAds+" == "+rand+" || "+incrementShowAds+" == "+max1);
        if (incrementShowAds == rand || incrementShowAds == max1)
        {
            // isAdsTurn alternates between the interstitial (1) and the Unity video (2) each time
            // an ad is shown.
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
            print("Shown.. " + incrementShowAds);
        }

    }
}
