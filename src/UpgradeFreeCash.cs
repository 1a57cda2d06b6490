/*
 * Offers a one-time 500-coin reward for each of Facebook, YouTube and Twitter, with a PlayerPrefs
 * flag per network that records a claimed reward. OnEnable animates the panel and enables each
 * reward button only while its flag is 0. Each click handler runs the social action first and
 * grants the reward only if a network connection is reported. The back button refreshes the cash
 * label before it hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class UpgradeFreeCash : MonoBehaviour
{
    public GameObject[] anims;

    public GameObject FacebookOK;
    public GameObject TwitterOK;
    public GameObject YouTubeOK;

    public Text TotalCash;
    void OnEnable()
    {
        #region Animation
        float Delay = 0.0F;
        for (int i = 0; i < anims.Length; i++)
        {
            iTween.ScaleFrom(anims[i], iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", Delay, "easeType", iTween.EaseType.easeInCirc));
            Delay += 0.15f;
        }
        #endregion

        // A missing key reads as 0, so the button stays enabled until the reward is granted.
        if (PlayerPrefs.GetInt("Facebook") == 0)
        {
            FacebookOK.GetComponent<Button>().interactable = true;
        }
        else
        {
            FacebookOK.GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("YouTube") == 0)
        {
            YouTubeOK.GetComponent<Button>().interactable = true;
        }
        else
        {
            YouTubeOK.GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("Twitter") == 0)
        {
            TwitterOK.GetComponent<Button>().interactable = true;
        }
        else
        {
            TwitterOK.GetComponent<Button>().interactable = false;
        }
    }
    public void OnBackButtonClick()
    {
        // The label shows the balance read from CostsManager, including any rewards added while
        // the panel was open.
        TotalCash.text = CostsManager.GetAvaliableCash().ToString();
        gameObject.SetActive(false);
    }
    public void OnFaceBookClick()
    {
        SocialButtonEvents.Instance.LikeGame();
        // With no reachable network, the social action still runs but cash, flag and button stay
        // unchanged, so the reward can be tried again.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
          
            CostsManager.AddCash(500);
            // A flag of 1 keeps this button disabled the next time the panel opens.
            PlayerPrefs.SetInt("Facebook", 1);
            FacebookOK.GetComponent<Button>().interactable = false;
            CaltaVoLibHandler.Instance.ShowToast("500 Coins Added Successfully");
        }
    }
    public void OnYoutubeClick()
    {
        SocialButtonEvents.Instance.Subscribe();

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            CostsManager.AddCash(500);
            PlayerPrefs.SetInt("YouTube", 1);
            YouTubeOK.GetComponent<Button>().interactable = false;
            CaltaVoLibHandler.Instance.ShowToast("500 Coins Added Successfully");
        }
    }
    public void OnTwitterClick()
    {
       SocialButtonEvents.Instance.Follow();
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            CostsManager.AddCash(500);
            PlayerPrefs.SetInt("Twitter", 1);
            TwitterOK.GetComponent<Button>().interactable = false;
            CaltaVoLibHandler.Instance.ShowToast("500 Coins Added Successfully");
        }
    }
}
