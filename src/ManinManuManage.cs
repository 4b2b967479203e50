/*
 * Handles the main menu buttons. Play fades out and loads the level menu one second later, and the
 * other buttons open the coins shop, the settings window or this app's store page. Pressing Escape
 * loads the MoreApp scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManinManuManage : MonoBehaviour
{
    public GameObject Fade_in,CoinsShop,SettingWin;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MoreApp");
        }
    }
    public void PlayBtn_Press()
    {
        Fade_in.SetActive(true);
        Invoke("LoadLevel", 1);
    }
    void LoadLevel()
    {
        SceneManager.LoadScene("LevelManu");
    }
    public void RateUs_press()
    {
        // The store page address is built from this app's own identifier.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);

    }
    public void ShopBtn_Press()
    {
        CoinsShop.SetActive(true);
    }
    public void SettingWinOpan()
    {
        SettingWin.GetComponent<Animator>().enabled = true;
        SettingWin.SetActive(true);
    }
}
