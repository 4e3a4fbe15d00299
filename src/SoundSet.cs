/*
 * Sets this object's AudioSource volume at Start to one minus the stored Music value: 0.25 gives
 * 0.75.
 */
using UnityEngine;

public class SoundSet : MonoBehaviour
{
    private AudioSource audioSource;
    public float musicVol;
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
		musicVol = 1.0f - PlayerPrefs.GetFloat ("Music");
        audioSource.volume = musicVol;
    }
}
