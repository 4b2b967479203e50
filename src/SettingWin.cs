/*
 * Settings window that toggles sound and music through AudioManager's static flags. Each choice is
 * saved as 1 or 0 under "SoundOn" or "MusicOn" in PlayerPrefs, and the button sprite is swapped to
 * match. Start and OnEnable both set the sprites from the current flags, so reopening the window
 * shows changes made while it was closed. It also opens the privacy policy link set in the
 * inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingWin : MonoBehaviour
{
    public Button Sound_btn;
    public Sprite S_on, S_off;

    public Button Music_btn;
    public Sprite m_on, m_off;
    public string PrivacyPolicyLink;
    public Text txtprivacyplicy;
 

    // Start is called before the first frame update
    void Start()
    {
        // Labels the link with the product name and version from the player settings.
        txtprivacyplicy.text = "Privacy Policy for "+Application.productName + " " +Application.version;
        if (AudioManager.MusicOnFlag)
        {
            Music_btn.GetComponent<Image>().sprite = m_on;
        }
        else
        {
            Music_btn.GetComponent<Image>().sprite = m_off;
        }
        if (AudioManager.SoundOnFlag)
        {
            Sound_btn.GetComponent<Image>().sprite = S_on;
        }
        else
        {
            Sound_btn.GetComponent<Image>().sprite = S_off;
        }
    }

    public void OnclickPrivacyPolicybtn()
    {
        Application.OpenURL(PrivacyPolicyLink);
    }
    private void OnEnable()
    {
        if (AudioManager.MusicOnFlag)
        {
            Music_btn.GetComponent<Image>().sprite = m_on;
        }
        else
        {
            Music_btn.GetComponent<Image>().sprite = m_off;
        }
        if (AudioManager.SoundOnFlag)
        {
            Sound_btn.GetComponent<Image>().sprite = S_on;
        }
        else
        {
            Sound_btn.GetComponent<Image>().sprite = S_off;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Sound_press() {
        AudioManager.SoundOnFlag = !AudioManager.SoundOnFlag;
        if(AudioManager.SoundOnFlag)
        {
            PlayerPrefs.SetInt("SoundOn", 1);
            Sound_btn.GetComponent<Image>().sprite = S_on;
        }
        else
        {
            PlayerPrefs.SetInt("SoundOn", 0);
            Sound_btn.GetComponent<Image>().sprite = S_off;
        }

    }
    public void Music_press()
    {
        // Unlike Sound_press, this also calls AudioManager's Mplay with "BG" right after flipping
        // the flag.
        AudioManager.MusicOnFlag = !AudioManager.MusicOnFlag;
        AudioManager.instance.Mplay("BG");

        if (AudioManager.MusicOnFlag)
        {
            PlayerPrefs.SetInt("MusicOn", 1);
            Music_btn.GetComponent<Image>().sprite = m_on;
        }
        else
        {
            PlayerPrefs.SetInt("MusicOn", 0);
            Music_btn.GetComponent<Image>().sprite = m_off;
        }
    }
}
