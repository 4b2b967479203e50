using UnityEngine;

/// <summary>
/// Plays the game's sounds. One is kept across scene loads; a copy in a later scene removes itself.
/// The flags come from PlayerPrefs "SoundOn" and "MusicOn" (1 = on), which SettingWin writes.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;
    public static bool SoundOnFlag = true, MusicOnFlag = true;
    public Sound[] Sounds;

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        SoundOnFlag = PlayerPrefs.GetInt("SoundOn", 1) == 1;
        MusicOnFlag = PlayerPrefs.GetInt("MusicOn", 1) == 1;
        foreach (Sound s in Sounds)
        {
            s.Source = gameObject.AddComponent<AudioSource>();
            s.Source.clip = s.AudioClip;
            s.Source.volume = s.Valume;
            s.Source.loop = s.Loop;
        }
        Mplay("BG");
    }

    public void play(string name)
    {
        if (SoundOnFlag)
        {
            FindSound(name).Source.Play();
        }
    }

    public void Mplay(string name)
    {
        if (MusicOnFlag)
        {
            FindSound(name).Source.Play();
        }
        else
        {
            FindSound(name).Source.Stop();
        }
    }

    Sound FindSound(string name)
    {
        return System.Array.Find(Sounds, s => s.Name == name);
    }
}
