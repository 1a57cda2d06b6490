/*
 * Pauses gameplay while the panel is active: enabling sets timeScale to 0 and disabling restores
 * 1. Background music is muted and unmuted only when Audio is 1, so a player who turned sound off
 * keeps it off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseScreen : MonoBehaviour {

	
	void OnEnable()
	{
		Time.timeScale = 0;
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            SlidingAudio.instance.BgMusic.mute = true;
        }
    }
	void OnDisable()
	{
		Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            SlidingAudio.instance.BgMusic.mute = false;
        }
    }

	public void OnHomeClick()
	{
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        // timeScale is global, so it is reset here or the menu would start frozen.
        SceneManager.LoadScene("Menu");
        Time.timeScale = 1;
	}

	public void OnResumeClick()
	{
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        this.gameObject.SetActive(false);
        Time.timeScale = 1;
    }

	public void OnRetryClick()
	{
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}
}
