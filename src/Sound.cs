/*
 * Inspector-editable named audio clip with a 0–1 volume and loop flag; Source is hidden and not
 * set here.
 */
using UnityEngine;

[System.Serializable]
public class Sound
{
    public string       Name;
    public AudioClip    AudioClip;    
    [Range(0f, 1f)]
    public float        Valume;

    public bool         Loop            = false;
    [HideInInspector]
    public AudioSource  Source;
}
