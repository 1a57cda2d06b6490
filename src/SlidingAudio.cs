/*
 * Keeps one audio object alive across scene loads and plays music or click clips only when the
 * saved "Audio" setting is 1.
 */
using UnityEngine;

public class SlidingAudio : MonoBehaviour
{
    public AudioSource BgMusic;
    public AudioSource ButtonClicks;

    public AudioClip BgMenu;
    public AudioClip BgGamePlay;
    public AudioClip ButtonClick;
    public static SlidingAudio instance;
    void Start()
    {
        // The first instance to start survives, and any later copy destroys itself.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    public void BgMusicPlay(AudioClip Clip)
    {
        // An unset key reads as 0, so sound stays off until "Audio" is saved as 1.
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            BgMusic.clip = Clip;
            BgMusic.Play();
        }


    }

    public void ButtonClicksBg(AudioClip C)
    {
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            ButtonClicks.clip = C;
            ButtonClicks.PlayOneShot(C);
        }

    }

}
