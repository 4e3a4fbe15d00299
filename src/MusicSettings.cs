/*
 * Keeps the music and sound sliders in step with PlayerPrefs and applies the music slider to the
 * AudioSource every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicSettings : MonoBehaviour
{
    public AudioSource audioSource;
    float musicVol, soundVol;
    public Slider musicSlider, soundSlider;
    // Use this for initialization
    void Start()
    {
        // Values are stored inverted, so a missing key, read as 0, gives full volume 1, and a
        // slider at 0.3 is saved as 0.7.
        musicVol = 1-PlayerPrefs.GetFloat("Music");
        soundVol = 1-PlayerPrefs.GetFloat("Sound");
        musicSlider.value = musicVol;
        soundSlider.value = soundVol;
        audioSource.volume = musicSlider.value;

    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetFloat("Music", 1 - musicSlider.value);
        PlayerPrefs.SetFloat("Sound",  1- soundSlider.value);
        
        audioSource.volume = musicSlider.value;
    }
}
