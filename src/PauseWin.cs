/*
 * Pause window: enabling it stops PlayGameManage's main loop. Each button sets Time.timeScale back
 * to 1, then resumes, returns to the level menu, or reloads PlayGame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseWin : MonoBehaviour
{

    public GameObject FadeIn;
    private void OnEnable()
    {
       PlayGameManage.MainGameFlag = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ResumeBtn_Press()
    {
        Time.timeScale = 1;
        PlayGameManage.MainGameFlag = true;
        gameObject.GetComponent<Animator>().enabled = true ;
        gameObject.GetComponent<Animator>().Play("PuaseWinClose");

    }
    public void HomeBtn_Press()
    {
        Time.timeScale = 1;
        FadeIn.SetActive(true);
        // Invoke runs on scaled time, so timeScale is set to 1 first to let this one-second delay
        // run out.
        Invoke("Home", 1);
    }
    void Home()
    {
        Application.LoadLevel("LevelManu");
    }
    public void ReStartBtn_Press()
    {
        Time.timeScale = 1;
        FadeIn.SetActive(true);
        Invoke("Retry", 1);
    }
    void Retry()
    {
        Application.LoadLevel("PlayGame");
    }
}
