/*
 * Drives the level-fail popup: on enable it staggers its elements in, mutes background music when
 * the Audio preference is 1 and schedules a level-fail ad with the saved Path value, and on
 * disable it unmutes under the same condition. Its buttons play a click sound, then go to the
 * menu, reload the level or start a purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class FailPopUp : MonoBehaviour
{
    public GameObject[] anims;
    private void OnEnable()
    {
        float Delay = 0;
        for (int i = 0; i < anims.Length; i++)
        {
            iTween.ScaleFrom(anims[i], iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", Delay, "easeType", iTween.EaseType.easeInCirc));
            Delay += 0.15f;
        }
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            SlidingAudio.instance.BgMusic.mute = true;
        }
        //Showing Interstitial Ads
        AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, PlayerPrefs.GetInt("Path"));
    }

    private void OnDisable()
    {
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            SlidingAudio.instance.BgMusic.mute = false;
        }
    }

    public void OnHomeClick()
    {
        //Button Sounds
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        SceneManager.LoadScene("Menu");
    }

    public void OnRetryClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        // Reloading by the active scene's name restarts the level from scratch.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void UnlockAllBuy()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        Purchaser.Instance.BuyProductID(4);
    }

}
