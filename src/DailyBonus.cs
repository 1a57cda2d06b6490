/*
 * Runs a seven-day reward panel whose progress lives in PlayerPrefs. When enabled, it pops its
 * elements in one after another and enables the claim button matching the saved claim counter. A
 * claim saves the current time, adds that day's coins, hides the panel, advances the counter and
 * refreshes the menu cash label. The static GetTimer turns the saved time into elapsed hours
 * without needing an instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class DailyBonus : MonoBehaviour
{
    public GameObject[] anims;
    /// <summary>
    /// Indexed by day, 0 through 6, so it needs seven entries for every counter value to find its
    /// button.
    /// </summary>
    public GameObject[] DaysClaimButtons;
    public Text MenuTotalText;
    public void OnEnable()
    {
        float Delay = 0;
        for (int i = 0; i < anims.Length; i++)
        {
            // Scales each element up from zero over half a second, so with the 0.15 s step the
            // fourth element starts at 0.45 s.
            iTween.ScaleFrom(anims[i], iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", Delay, "easeType", iTween.EaseType.easeOutBounce));
            Delay += 0.15f;
        }
        ClaimButtonCheck();
    }
    public void StartTimer()
    {
        DateTime curTime = System.DateTime.Now;
        PlayerPrefs.SetString("DailyBonusTime", curTime.ToString());
    }
    public static double GetTimer()
    {
        // With no saved time the default is now, giving about zero hours; for example, a save at
        // 10:00 yesterday read at 16:00 today gives 30 hours.
        DateTime oldDate = System.DateTime.Parse(PlayerPrefs.GetString("DailyBonusTime", System.DateTime.Now.ToString()));
        DateTime newDate = System.DateTime.Now;
        TimeSpan difference = newDate.Subtract(oldDate);
        return difference.TotalHours;
     
    }
    public void ClaimButtonCheck()
    {
        // A missing key reads as 0, so the first run offers day one, and a counter above 6 matches
        // no case; buttons are only switched on here, never off.
        switch (PlayerPrefs.GetInt("DailyBonusClaim"))
        {
            case 0:
                DaysClaimButtons[0].GetComponent<Button>().interactable = true;
                break;
            case 1:
                DaysClaimButtons[1].GetComponent<Button>().interactable = true;
                break;
            case 2:
                DaysClaimButtons[2].GetComponent<Button>().interactable = true;
                break;
            case 3:
                DaysClaimButtons[3].GetComponent<Button>().interactable = true;
                break;
            case 4:
                DaysClaimButtons[4].GetComponent<Button>().interactable = true;
                break;
            case 5:
                DaysClaimButtons[5].GetComponent<Button>().interactable = true;
                break;
            case 6:
                DaysClaimButtons[6].GetComponent<Button>().interactable = true;
                break;
        }
    }
    /// <summary>
    /// N is the button's day index, paying from 500 for day 0 up to 4000 for day 6; any other N
    /// only refreshes the label.
    /// </summary>
    public void ClaimButtonClick(int N)
    {
       
        switch (N)
        {
            case 0:
                StartTimer();
                CostsManager.AddCash(500);
                gameObject.SetActive(false);
                PlayerPrefs.SetInt("DailyBonusClaim", PlayerPrefs.GetInt("DailyBonusClaim") + 1);
                CaltaVoLibHandler.Instance.ShowToast("500 Coins Added Successfully");
                break;
            case 1:
                StartTimer();
                CostsManager.AddCash(1500);
                gameObject.SetActive(false);
                PlayerPrefs.SetInt("DailyBonusClaim", PlayerPrefs.GetInt("DailyBonusClaim") + 1);
                CaltaVoLibHandler.Instance.ShowToast("1500 Coins Added Successfully");
                break;
            case 2:
                StartTimer();
                CostsManager.AddCash(2000);
                gameObject.SetActive(false);
                PlayerPrefs.SetInt("DailyBonusClaim", PlayerPrefs.GetInt("DailyBonusClaim") + 1);
                CaltaVoLibHandler.Instance.ShowToast("2000 Coins Added Successfully");
                break;
            case 3:
                StartTimer();
                CostsManager.AddCash(2500);
                gameObject.SetActive(false);
                PlayerPrefs.SetInt("DailyBonusClaim", PlayerPrefs.GetInt("DailyBonusClaim") + 1);
                CaltaVoLibHandler.Instance.ShowToast("2500 Coins Added Successfully");
                break;
            case 4:
                StartTimer();
                CostsManager.AddCash(3000);
                gameObject.SetActive(false);
                PlayerPrefs.SetInt("DailyBonusClaim", PlayerPrefs.GetInt("DailyBonusClaim") + 1);
                CaltaVoLibHandler.Instance.ShowToast("3000 Coins Added Successfully");
                break;
            case 5:
                StartTimer();
                CostsManager.AddCash(3500);
                gameObject.SetActive(false);
                PlayerPrefs.SetInt("DailyBonusClaim", PlayerPrefs.GetInt("DailyBonusClaim") + 1);
                CaltaVoLibHandler.Instance.ShowToast("3500 Coins Added Successfully");
                break;
            // Unlike the other days, the counter is not advanced here, so it stays at 6.
            case 6:
                StartTimer();
                CostsManager.AddCash(4000);
                gameObject.SetActive(false);
                CaltaVoLibHandler.Instance.ShowToast("4000 Coins Added Successfully");
                break;   
        }
        // Still runs after the panel is deactivated, because SetActive(false) does not stop the
        // current method.
        MenuTotalText.text = CostsManager.GetAvaliableCash().ToString();
    }
}
