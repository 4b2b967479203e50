/*
 * Runs the level-select menu. It reads the unlocked level and star total once at start, refreshes
 * the coin total every frame, and sets each level button locked or unlocked with its earned stars.
 * Choosing a level stores its index in the static PlayLevel, which PlayGameManage reads after the
 * PlayGame scene loads. Each scene change waits one second after the fade object is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManuManage : MonoBehaviour
{
    /// <summary>
    /// It is static so it survives the scene load. It indexes both the Levels children and the
    /// per-level arrays in PlayGameManage.
    /// </summary>
    public static int PlayLevel;
    int UnlockLevel;

    public GameObject Fade_in,SpinnerWin,CoinsShop;
    public Transform btn_bunch_trans;
    public Sprite levelLock;
    public Text Coins_txt, Stars_txt;


    // Start is called before the first frame update
    void Start()
    {
     UnlockLevel =  GameManager.GetUnlockLevel();
        Stars_txt.text = GameManager.GetStars().ToString();
        LevelLoackManage();
    }

    // Update is called once per frame
    void Update()
    {
        Coins_txt.text = GameManager.GetCoins().ToString();

    }

    public void LevelLoackManage()
    {
        // Buttons map to levels by child order: child i of btn_bunch_trans is level i. Every index
        // up to and including UnlockLevel is playable.
        for (int i = 0; i < btn_bunch_trans.childCount; i++)
        {

            if (i <= UnlockLevel)
            {
                
                // Stars for level i are saved under i + "LevelStar". A value of 1, 2 or 3 turns on
                // children 4, 4–5 or 4–6; any other value shows none.
                int s = PlayerPrefs.GetInt(i + "LevelStar", 0);
                Debug.Log("star = " + s);
                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(true);
                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(true);
                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(3).gameObject.SetActive(true);

                if (s==1)
                {
                    btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(4).gameObject.SetActive(true);
                }

                else if (s == 2)
                {
                    btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                }
                else if (s == 3)
                {
                    btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(6).gameObject.SetActive(true);
                }
            }
            else
            {
                // Locked buttons are made non-interactable, given the lock sprite, and have
                // children 1 to 3 hidden.
                btn_bunch_trans.GetChild(i).gameObject.GetComponent<Button>().interactable = false;
                btn_bunch_trans.GetChild(i).gameObject.GetComponent<Image>().sprite = levelLock;


                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(3).gameObject.SetActive(false);



                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                btn_bunch_trans.GetChild(i).gameObject.transform.GetChild(3).gameObject.SetActive(false);
            }
        }

    }
    public void ShopBtn_Press()
    {
        CoinsShop.SetActive(true);
    }
        public void OnClickLevelSelection(int  Levelno)
    {
        PlayGameManage.MainGameFlag = false;
        PlayLevel = Levelno;
        Fade_in.SetActive(true);
        // Invoke by name runs LoadLevel after one second, which lets the fade play first.
        Invoke("LoadLevel", 1);
    }
    void LoadLevel()
    {
        Application.LoadLevel("PlayGame");
    }
    public void SpinnerBtn_press() {
        SpinnerWin.SetActive(true);
    }
    public void BackBtn_press()
    {
        Fade_in.SetActive(true);
        Invoke("Back", 1);
    }
    void Back()
    {
        Application.LoadLevel("MainManu");
    }
}
