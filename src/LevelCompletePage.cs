using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class LevelCompletePage : MonoBehaviour
{
    public Text RewardText;
    public GameObject NextButton;
    private void OnEnable()
    {
        // CompleteTrigger sets the reward by place before it shows this page, and the Next button
        // only for first place.
        CostsManager.AddCash(CompleteTrigger.RewardCashAmount);
        RewardText.text = CompleteTrigger.RewardCashAmount.ToString();
        NextButton.SetActive(CompleteTrigger.CanShowNextRace);
    }

    public void OnHomeClick()
    {
        //Button Sounds
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        SceneManager.LoadScene("Menu");
    }

    public void OnNextClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        // After the fifth track back to the first, so "Path" stays in the 0 to 4 that
        // Menu.AssignPath loads; the car chosen in the menu stays.
        PlayerPrefs.SetInt("Path", (PlayerPrefs.GetInt("Path") + 1) % 5);
        SceneManager.LoadScene("_Scene0" + (PlayerPrefs.GetInt("Path") + 1));
    }
}
