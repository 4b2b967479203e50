/*
 * Runs a level in the PlayGame scene. Start reads LevelManuManage.PlayLevel, activates that
 * level's content and loads its bottle count, bullet count and time limit from the per-level
 * arrays. Update acts only while the static MainGameFlag is true, which the pause, shop and gun
 * panels turn off. It counts down the timer, refreshes the HUD and, at timeout, offers a minute
 * for 1000 coins or shows the time-out popup. GunManagment shares Instance and TotalBullet,
 * spending bullets and writing to BullteText.
 */
using UnityEngine;
using UnityEngine.UI ;
using UnityEngine.SceneManagement;

public class PlayGameManage : MonoBehaviour
{

    public static bool MainGameFlag;
    public static PlayGameManage Instance = null;
    public static int TotalBottle;
    public static int TotalBullet;
    public int[] TotalBottleInLevel;
    public int[] TotalBulletInLevel;
    public int[] LevelCompletTime;
    public Text TimerText, BottlesText,CoinsText, StarsText,BullteText;
    public Button  GunSelecteBtn;
    public GameObject WinPopup, TimeOutPopup, TimeBuyPopup, CoinsShop, GunStore, PauseWin, ScopeWin,ObjectiveWin;
    public GameObject[] Guns;
    public float TimerCountDowun;
    public float deltaTime;

    [HideInInspector]
    public bool ScopeMade = false;



    // Start is called before the first frame update
    void Start()
    {
     
        Instance = this;
        // Expects an object named "Levels" whose child at index PlayLevel holds that level's
        // content as its first child.
        GameObject.Find("Levels").transform.GetChild(LevelManuManage.PlayLevel).transform.GetChild(0).gameObject.SetActive(true);

        TotalBottle = TotalBottleInLevel[LevelManuManage.PlayLevel];
        TotalBullet = TotalBulletInLevel[LevelManuManage.PlayLevel];
        // LevelCompletTime is in minutes, so a value of 2 gives 120 seconds.
        TimerCountDowun = LevelCompletTime[LevelManuManage.PlayLevel]*60;
        StarsText.text = GameManager.GetStars().ToString();
        BullteText.text = TotalBullet.ToString();

        Invoke("ActiveObjectiveWin",1);

    }

    void ActiveObjectiveWin()
    {
        ObjectiveWin.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if(MainGameFlag)
        { 


            if (Input.GetKeyDown(KeyCode.Escape))
            {
                PauseWin.SetActive(true);
            }

            Timer();
            BottlesText.text = TotalBottle.ToString();
            CoinsText.text = GameManager.GetCoins().ToString();

            // Below one second the round ends. MainGameFlag goes false, so this branch runs once
            // until time is bought.
            if (TimerCountDowun < 1)
            {
                MainGameFlag = false;
                AudioManager.instance.play("TimeOut");
                Debug.Log("TImeOut_Sound_Play");
                if (GameManager.GetCoins() >= 1000)
                {
                    TimeBuyPopup.GetComponent<Animator>().enabled = true;
                    TimeBuyPopup.SetActive(true);
                }
                else
                {
                   
                    TimeOutPopup.SetActive(true);
                }
            }
        }
    }

    void Timer ()
    {
        TimerCountDowun -= Time.deltaTime;
        // With 95.4 seconds left, this shows "01:35".
        string minutes = Mathf.Floor(TimerCountDowun / 60).ToString("00");
        string seconds = Mathf.Floor(TimerCountDowun % 60).ToString("00");
        TimerText.text = string.Format("{0}:{1}",minutes,seconds);
    }

    public void CoinsShopBtn_press()
    {
        MainGameFlag = false;
        CoinsShop.SetActive(true);
    }
    public void GunSelectbtn_press()
    {
        MainGameFlag = false;
        GunStore.SetActive(true);
    }

    public void ScopeBtn_press()
    {
       if(ScopeMade == false)
        {
            // Entering scope mode plays the scope animation on whichever guns are active and
            // disables gun selection until it is toggled off. GunManagment reads ScopeMade to pick
            // its firing animation.
            ScopeMade = true;
            for (int i = 0; i < Guns.Length; i++)
            {
                if (Guns[i].activeSelf)
                {
                    Guns[i].GetComponent<Animator>().Play("ScopeMode");
                }
            }
            ScopeWin.SetActive(true);
            GunSelecteBtn.interactable = false;
        }
        else
        {
            ScopeMade = false;
            for (int i = 0; i < Guns.Length; i++)
            {
                if (Guns[i].activeSelf)
                {
                    Guns[i].GetComponent<Animator>().Play("ScopeModeOff");
                }
            }
            ScopeWin.SetActive(false);
            GunSelecteBtn.interactable = true;
        }
    }
    public void TimeBuyPopup_Use1000Coins()
    {
        GameManager.DecressCoins(1000);
        // Buying time sets the clock to 60 seconds rather than adding to what was left, then
        // restarts the main loop.
        TimerCountDowun = 60;
        MainGameFlag = true;
        TimeBuyPopup.SetActive(false);
    }
    public void TimeBuyPopup_Close()
    {
        TimeBuyPopup.SetActive(false);
        TimeOutPopup.SetActive(true);

    }

    public void BulletIncrease(int Bullet)
    {

       // The bullet count is replaced by the given value, not added to it.
       PlayGameManage.TotalBullet = Bullet;
        BullteText.text = TotalBullet.ToString();
    }

}
