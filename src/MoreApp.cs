using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The MoreApp scene, opened by Escape in the main menu.
/// </summary>
public class MoreApp : MonoBehaviour
{
    public void MoreAppBtn_Press()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=" + GameIDsnLinks.AccountName);
    }

    public void BackBtn_Press()
    {
        SceneManager.LoadScene("MainManu");
    }

    public void ExitBtn_Press()
    {
        Application.Quit();
    }
}
