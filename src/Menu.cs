/*
 * Runs the main menu: on Start it restores the stored audio setting, the sign-in label, the daily
 * bonus popup and the cash label, then scales the menu elements in one after another. A car
 * carousel is driven by Count, which indexes the parallel arrays Cars, CarDetails,
 * CarsStartButtons, CarsAmountsButton, CarsWatchVideoButtons and the two text arrays. Arrow
 * presses change Count and call Arrange, which shows one car with its start button when unlocked
 * or its details panel when locked. Locked cars are bought with cash or unlocked by rewarded
 * videos or sharing, and picking a car loads the scene chosen by the stored Path value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Menu : MonoBehaviour
{
    /// <summary>
    /// Arrange and the unlock methods address indices 0 to 4 directly, so Cars, CarDetails,
    /// CarsStartButtons, CarsAmountsButton, CarsWatchVideoButtons and both text arrays need at
    /// least five entries. anims needs at least four, because the punch methods use anims[1] and
    /// anims[3].
    /// </summary>
    public GameObject[] anims, ArrowButtons, Cars, CarDetails, ShopButtons, SettingsButtons,
        StoreButtons, UpGradeDetails, CarsWatchVideoButtons, CarsAmountsButton, CarsStartButtons;
    /// <summary>
    /// Index of the car on display, from 0 to 4. Arrange disables the left arrow at 0 and the right
    /// arrow at 4, which keeps arrow presses inside that range.
    /// </summary>
    public int Count;
    public GameObject SettingsBg, ShopBg, StoreBg, UpGradeImg, UpgradeBack, DailyBonusObj;
    public Text[] UnLockCarsAmountText, WatchVideosText;
    public GameObject Volumeon, VolumeOff, UnlockAllCarsButton, UpGradeFreeCash, FreeCashBg, LoadingBg;
    public Text TotalCashText, SignIn;
    /// <summary>
    /// Static, so the count survives reloads of the menu scene within a run. It starts at 2, so the
    /// first play press makes it 3, and each press landing on a multiple of 3 (3, 6, 9) may
    /// schedule the weekend offer.
    /// </summary>
    static int WeekendCount = 2;
    void Start()
    {
        Debug.LogError(WeekendCount);
        LoadingBg.SetActive(false);
        // The label names the action the button will take, so signed-in players see Sign Out.
        if (PlayGameServicesHandler.Instance.IsSignedIn())
        {
            SignIn.text = "Sign Out";
        }
        else
        {
            SignIn.text = "Sign In";
        }
        // The popup is shown if the timer check passes or if the claim flag reads 0, which is also
        // what GetInt returns for a key never written. Neither path hides it.
        DailyBonusCheck();
        if (PlayerPrefs.GetInt("DailyBonusClaim") == 0)
        {
            DailyBonusObj.SetActive(true);
        }
        // The static reference is assigned here in Start, not in Awake, so it does not point at
        // this menu before Start runs.
        instance = this;
        AdsManager.Instance.SetStatus(ReachedPage.Menu, 0);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        UpGradeFreeCash.SetActive(false);
        // A missing key is written as 1, so a first run starts with sound. After that, 0 mutes the
        // listener and any other value plays at full volume.
        if (!PlayerPrefs.HasKey("Audio"))
        {
            PlayerPrefs.SetInt("Audio", 1);
        }
        if (PlayerPrefs.GetInt("Audio") == 0)
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;
        }
        SlidingAudio.instance.BgMusicPlay(SlidingAudio.instance.BgMenu);
        UpdateCash();
        // With the serialized Count at 0, the first car is shown and the left arrow disabled. Both
        // arrows are then hidden until ArrowShowDelay turns them back on after the play press.
        if (Count == 0)
        {
            Cars[0].SetActive(true);
            ArrowButtons[0].GetComponent<Button>().interactable = false;
        }
        ArrowButtons[0].SetActive(false);
        ArrowButtons[1].SetActive(false);
        // Each element scales up from zero with a 0.15 s stagger. With four entries they start at
        // 0, 0.15, 0.30 and 0.45 s.
        float timeforfirst = 0;
        for (int i = 0; i < anims.Length; i++)
        {
            iTween.ScaleFrom(anims[i], iTween.Hash("x", 0,
                              "y", 0, "time", 0.5f, "delay", timeforfirst,
                              "easeType", iTween.EaseType.easeInCirc));
            timeforfirst = timeforfirst + 0.15f;
        }
    }
    #region PlayGamesSignInEvents
    /// <summary>
    /// Subscribes to the static sign-in event while enabled and unsubscribes on disable, so the
    /// static event keeps no callback into a disabled or destroyed menu.
    /// </summary>
    void OnEnable()
    {
        PlayGameServicesHandler.PlayGamesSignInEvent += CheckSignIn;
    }
    void OnDisable()
    {
        PlayGameServicesHandler.PlayGamesSignInEvent -= CheckSignIn;
    }
    void CheckSignIn(bool sign)
    {
        if (sign)
        {
            SignIn.text = "Sign Out";
        }
        else
        {
            SignIn.text = "Sign In";
        }
    }
    #endregion PlayGamesSignInEvents

    #region UpGradeFreeCash
    public void OnUpgradeFreeCashClick()
    {
        FreeCashBg.SetActive(true);
    }
    /// <summary>
    /// Applies the stored Audio value to the listener volume and the on/off icons. OnSettingsClick
    /// calls it, so the icons match the setting whenever the panel opens.
    /// </summary>
    public void AudioStatus()
    {
        if (PlayerPrefs.GetInt("Audio") == 0)
        {
            AudioListener.volume = 0;
            Volumeon.SetActive(false);
            VolumeOff.SetActive(true);
        }
        else
        {
            AudioListener.volume = 1;
            Volumeon.SetActive(true);
            VolumeOff.SetActive(false);
        }
    }
    public void AcheivementsClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        PlayGameServicesHandler.Instance.ShowAcheivements();
    }
    public void LeaderBoardClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        PlayGameServicesHandler.Instance.ShowLeaderBoard(null);
    }
    public void OnFreeCashClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
        CaltaVoLibHandler.Instance.ShowToast("500 Coins Added Successfully");
    }
    #endregion UpGradeFreeCash

    public void SignInOut()
    {
        PlayGameServicesHandler.Instance.PlayGamesButtonClick();
    }
    /// <summary>
    /// Maps N from 1 to 5 onto Car1 to Car5 in the shared CarSelect instance, shows the loading
    /// overlay and loads the scene picked by AssignPath. Any other N does nothing.
    /// </summary>
    public void CarSelectFromEnum(int N)
    {
        switch (N)
        {
            case 1:
                CarSelect.instance.selectcarEnumRef = SelectCarEnum.Car1;
                LoadingBg.SetActive(true);
                AssignPath();
                break;
            case 2:
                CarSelect.instance.selectcarEnumRef = SelectCarEnum.Car2;
                AssignPath();
                LoadingBg.SetActive(true);
                break;
            case 3:
                CarSelect.instance.selectcarEnumRef = SelectCarEnum.Car3;
                AssignPath();
                LoadingBg.SetActive(true);
                break;
            case 4:
                CarSelect.instance.selectcarEnumRef = SelectCarEnum.Car4;
                AssignPath();
                LoadingBg.SetActive(true);
                break;
            case 5:
                CarSelect.instance.selectcarEnumRef = SelectCarEnum.Car5;
                AssignPath();
                LoadingBg.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// The cash label is not bound to the stored value, so it is re-read here after purchases,
    /// unlocks and focus changes.
    /// </summary>
    void UpdateCash()
    {
        TotalCashText.text = CostsManager.GetAvaliableCash().ToString();
    }
    void Update()
    {
        // Pressing D deletes the stored Path, after which AssignPath reads the default 0 and loads
        // _Scene01.
        if (Input.GetKeyDown(KeyCode.D))
        {
            PlayerPrefs.DeleteKey("Path");
        }
    }
    #region  Settings
    /// <summary>
    /// Setting Start
    /// </summary>
    public void OnSettingsClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        SettingsBg.SetActive(true);
        AudioStatus();
        float timefordelay = 0;
        for (int i = 0; i < SettingsButtons.Length; i++)
        {
            iTween.ScaleFrom(SettingsButtons[i], iTween.Hash("x", 0,
                             "y", 0, "time", 0.5f, "delay", timefordelay,
                             "easeType", iTween.EaseType.easeInCubic));
            timefordelay = timefordelay + 0.15f;
        }
    }
    #endregion  Settings

    #region  CarPICk
    /// <summary>
    ///  CarPICk
    /// </summary>
    public void FshareToUnlockVehicle()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        // Sharing is attempted only when a network is reachable. Delay runs one second later and
        // unlocks car 1 without reading the share's result.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            FacebookHandler.Instance.Share();
            Invoke("Delay", 1f);
        }
    }
    /// <summary>
    /// Unlocks the car at index 1 by its tag, shows its start button, and hides the share button
    /// and that car's details panel.
    /// </summary>
    public void Delay()
    {
        CostsManager.UnLockVehicle(Cars[1].gameObject.tag);
        CarsStartButtons[1].SetActive(true);
        if (ShareButton.activeInHierarchy)
        {
            ShareButton.SetActive(false);
        }
        CarDetails[1].SetActive(false);
    }
    /// <summary>
    /// For the car at Count (1 to 4), unlocks it once its remaining video count is zero or below,
    /// and swaps the price and video buttons for the start button. Count 0 matches no case.
    /// Example: with 1 video left the car stays locked, and after the count drops to 0 the next
    /// call unlocks it.
    /// </summary>
    public void carPickVideoclick()
    {
        switch (Count)
        {
            case 1:
                if (CostsManager.GetVideoCount(Cars[1].gameObject.tag) <= 0)
                {
                    CostsManager.UnLockVehicle(Cars[1].gameObject.tag);
                    CarsAmountsButton[1].SetActive(false);
                    CarsWatchVideoButtons[1].SetActive(false);
                    CarsStartButtons[1].SetActive(true);
                }
                break;
            case 2:
                if (CostsManager.GetVideoCount(Cars[2].gameObject.tag) <= 0)
                {
                    CostsManager.UnLockVehicle(Cars[2].gameObject.tag);
                    CarsAmountsButton[2].SetActive(false);
                    CarsWatchVideoButtons[2].SetActive(false);
                    CarsStartButtons[2].SetActive(true);
                }
                break;
            case 3:
                if (CostsManager.GetVideoCount(Cars[3].gameObject.tag) <= 0)
                {
                    CostsManager.UnLockVehicle(Cars[3].gameObject.tag);
                    CarsAmountsButton[3].SetActive(false);
                    CarsWatchVideoButtons[3].SetActive(false);
                    CarsStartButtons[3].SetActive(true);
                }
                break;
            case 4:
                if (CostsManager.GetVideoCount(Cars[4].gameObject.tag) <= 0)
                {
                    CostsManager.UnLockVehicle(Cars[4].gameObject.tag);
                    CarsAmountsButton[4].SetActive(false);
                    CarsWatchVideoButtons[4].SetActive(false);
                    CarsStartButtons[4].SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Loops a punch scale on anims[3]. PlayGameButtonPunch does the same on anims[1] with a
    /// smaller amplitude.
    /// </summary>
    public void moreGamesPunch()
    {
        iTween.PunchScale(anims[3].gameObject, iTween.Hash("x", 0.5f, "time", 1f, "looptype", iTween.LoopType.loop));
    }
    public void PlayGameButtonPunch()
    {
        iTween.PunchScale(anims[1].gameObject, iTween.Hash("x", 0.2f, "time", 1f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Buys the car at Count when cash covers its cost, both read from CostsManager by the car's
    /// tag. The cost is deducted and the car unlocked before the buttons are swapped. Example: with
    /// 1500 cash and a cost of 1000 the purchase goes through, and with 800 cash the shop panel
    /// opens instead.
    /// </summary>
    public void CarPickAmountClick()
    {
        switch (Count)
        {
            case 1:
                if (CostsManager.GetAvaliableCash() >= CostsManager.GetVehiclesCost(Cars[1].gameObject.tag))
                {
                    CostsManager.DeductCash(CostsManager.GetVehiclesCost(Cars[1].gameObject.tag));
                    CostsManager.UnLockVehicle(Cars[1].gameObject.tag);
                    CarsAmountsButton[1].SetActive(false);
                    CarsWatchVideoButtons[1].SetActive(false);
                    CarsStartButtons[1].SetActive(true);
                }
                else
                {
                    ShopBg.SetActive(true);
                }
                break;
            case 2:
                if (CostsManager.GetAvaliableCash() >= CostsManager.GetVehiclesCost(Cars[2].gameObject.tag))
                {
                    CostsManager.DeductCash(CostsManager.GetVehiclesCost(Cars[2].gameObject.tag));
                    CostsManager.UnLockVehicle(Cars[2].gameObject.tag);
                    CarsAmountsButton[2].SetActive(false);
                    CarsWatchVideoButtons[2].SetActive(false);
                    CarsStartButtons[2].SetActive(true);
                }
                else
                {
                    ShopBg.SetActive(true);
                }
                break;
            case 3:
                if (CostsManager.GetAvaliableCash() >= CostsManager.GetVehiclesCost(Cars[3].gameObject.tag))
                {
                    CostsManager.DeductCash(CostsManager.GetVehiclesCost(Cars[3].gameObject.tag));
                    CostsManager.UnLockVehicle(Cars[3].gameObject.tag);
                    CarsAmountsButton[3].SetActive(false);
                    CarsWatchVideoButtons[3].SetActive(false);
                    CarsStartButtons[3].SetActive(true);
                }
                else
                {
                    ShopBg.SetActive(true);
                }
                break;
            case 4:
                if (CostsManager.GetAvaliableCash() >= CostsManager.GetVehiclesCost(Cars[4].gameObject.tag))
                {
                    CostsManager.DeductCash(CostsManager.GetVehiclesCost(Cars[4].gameObject.tag));
                    CostsManager.UnLockVehicle(Cars[4].gameObject.tag);
                    CarsAmountsButton[4].SetActive(false);
                    CarsWatchVideoButtons[4].SetActive(false);
                    CarsStartButtons[4].SetActive(true);
                }
                else
                {
                    ShopBg.SetActive(true);
                }
                break;
        }
        // Runs after every branch, including a failed purchase, so the label matches the stored
        // cash.
        UpdateCash();
    }
    /// <summary>
    /// Static record of which car (1 to 4) the latest unlock video was requested for. It can be
    /// read through the class without a Menu reference.
    /// </summary>
    public static int VideoCarNo;
    /// <summary>
    /// Every case requests the same unlock video and differs only in the car number stored. At
    /// Count 0 neither happens.
    /// </summary>
    public void UnlockVideoDecrement()
    {
        switch (Count)
        {
            case 1:
                AdsManager.Instance.ShowRewardedVideo(RewardType.Unlock);
                VideoCarNo = 1;
                break;
            case 2:
                AdsManager.Instance.ShowRewardedVideo(RewardType.Unlock);
                VideoCarNo = 2;
                break;
            case 3:
                AdsManager.Instance.ShowRewardedVideo(RewardType.Unlock);
                VideoCarNo = 3;
                break;
            case 4:
                AdsManager.Instance.ShowRewardedVideo(RewardType.Unlock);
                VideoCarNo = 4;
                break;
        }
    }
    /// <summary>
    /// Shows the bonus popup when the timer reports 24 or more. This check never hides the popup.
    /// </summary>
    public void DailyBonusCheck()
    {
        if (DailyBonus.GetTimer() >= 24)
        {
            DailyBonusObj.SetActive(true);
        }
    }

    public void SettingsBack()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        SettingsBg.SetActive(false);
    }
    public void OnApplicationFocus()
    {
        UpdateCash();
    }
    /// <summary>
    /// Decides the new state from which icon is active, not from the stored value. It then writes 0
    /// or 1 to Audio and applies the matching listener volume.
    /// </summary>
    public void VolumeControl()
    {
        if (Volumeon.activeInHierarchy)
        {
            Volumeon.SetActive(false);
            VolumeOff.SetActive(true);
            PlayerPrefs.SetInt("Audio", 0);
            AudioListener.volume = 0;
        }
        else
        {
            Volumeon.SetActive(true);
            VolumeOff.SetActive(false);
            PlayerPrefs.SetInt("Audio", 1);
            AudioListener.volume = 1;
        }
    }
    #endregion  CarPICk

    #region  FirstPage

    /// <summary>
    /// First Page Start.
    /// </summary>
    public void OnMoreGamesClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        AdsManager.Instance.ShowMoreGames();
    }
    public void UnlockAllButtonBuy()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        Purchaser.Instance.BuyProductID(4);
    }
    /// <summary>
    /// Delay hides ShareButton, and WeekendOfferPopUp shows or hides OfferObj.
    /// </summary>
    public GameObject ShareButton, OfferObj;
    /// <summary>
    /// Shows the offer when WeekendOffer is 1 and hides it when it is 0; any other value leaves it
    /// unchanged. It runs through Invoke, so it reads WeekendOffer 1.5 s after the play press.
    /// </summary>
    public void WeekendOfferPopUp()
    {
        switch (AdsManager.Instance.WeekendOffer)
        {
            case 0:
                OfferObj.SetActive(false);
                break;
            case 1:
                OfferObj.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Shrinks the main menu elements to zero while growing the upgrade panel elements to full
    /// size, each with a 0.1 s stagger. The car-select controls come up one second later through
    /// ArrowShowDelay.
    /// </summary>
    public void OnMenuPlayClick()
    {
        WeekendCount++;
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        float timefordelay = 0;
        for (int i = 0; i < anims.Length; i++)
        {
            iTween.ScaleTo(anims[i], iTween.Hash("x", 0,
                "y", 0, "time", 0.2f, "delay", timefordelay,
                "easeType", iTween.EaseType.easeInOutExpo));
            timefordelay = timefordelay + 0.1f;
        }
        timefordelay = 0;
        for (int i = 0; i < UpGradeDetails.Length; i++)
        {
            iTween.ScaleTo(UpGradeDetails[i], iTween.Hash("x", 1,
               "y", 1, "time", 0.2f, "delay", timefordelay,
               "easeType", iTween.EaseType.easeInOutExpo));
            timefordelay = timefordelay + 0.1f;
        }
        Invoke("ArrowShowDelay", 1f);
        // The offer is considered only while the Offer flag is 0, which is also the default for a
        // missing key, and WeekendCount is a multiple of 3.
        if (PlayerPrefs.GetInt("Offer") == 0)
        {
            if (WeekendCount % 3 == 0)
            {
                Debug.LogError(WeekendCount + "WeekendCount");
                Invoke("WeekendOfferPopUp", 1.5f);
            }
        }
    }
    /// <summary>
    /// Brings up the car-select controls after the play transition: the unlock-all and free-cash
    /// buttons, both arrows with an elastic stagger, and the upgrade image and back button.
    /// </summary>
    public void ArrowShowDelay()
    {
        UnlockAllCarsButton.SetActive(true);
        UpGradeFreeCash.SetActive(true);
        ArrowButtons[0].SetActive(true);
        ArrowButtons[1].SetActive(true);
        // activeInHierarchy also needs every parent active, so the looping punch starts only when
        // the button is really visible.
        if (UnlockAllCarsButton.activeInHierarchy)
        {
            iTween.PunchScale(UnlockAllCarsButton, iTween.Hash("x", 0.2f, "time", 1f, "looptype", iTween.LoopType.loop));
        }
        float timefordelay = 0;
        for (int i = 0; i < ArrowButtons.Length; i++)
        {
            iTween.ScaleFrom(ArrowButtons[i], iTween.Hash("x", 0,
                             "y", 0, "time", 0.5f, "delay", timefordelay,
                             "easeType", iTween.EaseType.easeInElastic));
            timefordelay = timefordelay + 0.15f;
        }
        UpGradeImg.SetActive(true);
        UpgradeBack.SetActive(true);
        iTween.ScaleFrom(UpGradeImg.gameObject, iTween.Hash("x", 0,
                "y", 0, "time", 0.5f));
        iTween.ScaleFrom(UpgradeBack.gameObject, iTween.Hash("x", 0,
                "y", 0, "time", 0.5f));
        // Falls back to the first car's start button when no other car's start button is showing.
        if (!CarsStartButtons[1].activeInHierarchy && !CarsStartButtons[2].activeInHierarchy && !CarsStartButtons[3].activeInHierarchy && !CarsStartButtons[4].activeInHierarchy)
        {
            CarsStartButtons[0].SetActive(true);
        }

    }
    public void OnTempPlayButton()
    {
        SceneManager.LoadScene("_Scene01");
    }
    /// <summary>
    /// Reverses OnMenuPlayClick: upgrade elements shrink to zero and menu elements return to scale
    /// 1 with a 0.15 s stagger. It also hides the unlock-all and free-cash buttons and closes any
    /// open car details panel. The arrows stay active.
    /// </summary>
    public void OnUpgradeBackClick()
    {
        float timefordelay = 0;
        for (int i = 0; i < UpGradeDetails.Length; i++)
        {
            iTween.ScaleTo(UpGradeDetails[i], iTween.Hash("x", 0,
                            "y", 0, "time", 0.2f, "delay", timefordelay,
                            "easeType", iTween.EaseType.easeInCirc));
            timefordelay = timefordelay + 0.15f;
        }
        timefordelay = 0;
        for (int i = 0; i < anims.Length; i++)
        {
            iTween.ScaleTo(anims[i], iTween.Hash("x", 1,
                            "y", 1, "time", 0.2f, "delay", timefordelay,
                            "easeType", iTween.EaseType.easeInCirc));
            timefordelay = timefordelay + 0.15f;
        }
        UnlockAllCarsButton.SetActive(false);
        UpGradeFreeCash.SetActive(false);
        for (int i = 0; i < CarDetails.Length; i++)
        {
            if (CarDetails[i].activeInHierarchy)
            {
                CarDetails[i].SetActive(false);
            }
        }

    }
    /// <summary>
    /// Shows only the car at Count and sets the arrows, start buttons and details panels to match
    /// it. A Count outside 0 to 4 matches no case, so only the first check runs.
    /// </summary>
    public void Arrange()
    {
        // Cars[0] is read before the switch changes which car is active, so this reflects the car
        // shown before the move. The cases below may then override it.
        if (Cars[0].activeInHierarchy)
        {
            CarsStartButtons[0].SetActive(true);
        }
        else
        {
            CarsStartButtons[0].SetActive(false);
        }
        switch (Count)
        {
            case 0:
                ArrowButtons[0].GetComponent<Button>().interactable = false;
                ArrowButtons[1].GetComponent<Button>().interactable = true;
                Cars[0].SetActive(true);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                CarDetails[0].SetActive(true);
                iTween.ScaleFrom(CarDetails[0].gameObject, iTween.Hash("x", 0,
                                "y", 0, "time", 0.1f));
                CarDetails[1].SetActive(false);
                CarDetails[2].SetActive(false);
                CarDetails[3].SetActive(false);
                CarDetails[4].SetActive(false);
                CarsStartButtons[1].SetActive(false);
                CarsStartButtons[2].SetActive(false);
                CarsStartButtons[3].SetActive(false);
                CarsStartButtons[4].SetActive(false);
                // All four were deactivated just above, so this branch always shows the first
                // car's start button.
                if (!CarsStartButtons[1].activeInHierarchy && !CarsStartButtons[2].activeInHierarchy && !CarsStartButtons[3].activeInHierarchy && !CarsStartButtons[4].activeInHierarchy)
                {
                    CarsStartButtons[0].SetActive(true);
                }
                break;
            case 1:
                ArrowButtons[0].GetComponent<Button>().interactable = true;
                ArrowButtons[1].GetComponent<Button>().interactable = true;
                CarsStartButtons[1].SetActive(false);
                CarsStartButtons[2].SetActive(false);
                CarsStartButtons[3].SetActive(false);
                CarsStartButtons[4].SetActive(false);
                // An unlocked car 1 gets its start button, and a locked one shows its details
                // panel. Unlike cases 2 to 4, the price and video texts are not refreshed here.
                if (CostsManager.IsVUnLocked(Cars[1].gameObject.tag))
                {
                    CarsStartButtons[1].SetActive(true);
                    if (CarsStartButtons[0].activeInHierarchy)
                    {
                        CarsStartButtons[0].SetActive(false);
                    }
                }
                else
                {
                    CarDetails[1].SetActive(true);
                }
                Cars[1].SetActive(true);
                Cars[0].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                iTween.ScaleFrom(CarDetails[1].gameObject, iTween.Hash("x", 0,
                                "y", 0, "time", 0.1f));
                CarDetails[0].SetActive(false);
                CarDetails[2].SetActive(false);
                CarDetails[3].SetActive(false);
                CarDetails[4].SetActive(false);
                break;
            case 2:
                ArrowButtons[0].GetComponent<Button>().interactable = true;
                ArrowButtons[1].GetComponent<Button>().interactable = true;
                Cars[2].SetActive(true);
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                CarsStartButtons[1].SetActive(false);
                CarsStartButtons[2].SetActive(false);
                CarsStartButtons[3].SetActive(false);
                CarsStartButtons[4].SetActive(false);
                CarsStartButtons[0].SetActive(false);
                if (CostsManager.IsVUnLocked(Cars[2].gameObject.tag))
                {
                    CarsStartButtons[2].SetActive(true);
                    CarDetails[2].SetActive(false);
                    if (CarsStartButtons[0].activeInHierarchy)
                    {
                        CarsStartButtons[0].SetActive(false);
                    }
                }
                else
                {
                    CarDetails[2].SetActive(true);
                }
                iTween.ScaleFrom(CarDetails[2].gameObject, iTween.Hash("x", 0,
                               "y", 0, "time", 0.1f));
                // Fill the details panel with the car's current price and remaining video count
                // from CostsManager.
                UnLockCarsAmountText[2].text = CostsManager.GetVehiclesCost(Cars[2].gameObject.tag).ToString();
                WatchVideosText[2].text = CostsManager.GetVideoCount(Cars[2].gameObject.tag).ToString();
                CarDetails[0].SetActive(false);
                CarDetails[1].SetActive(false);
                CarDetails[3].SetActive(false);
                CarDetails[4].SetActive(false);
                break;
            case 3:
                ArrowButtons[0].GetComponent<Button>().interactable = true;
                ArrowButtons[1].GetComponent<Button>().interactable = true;
                Cars[3].SetActive(true);
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[4].SetActive(false);
                CarsStartButtons[1].SetActive(false);
                CarsStartButtons[2].SetActive(false);
                CarsStartButtons[3].SetActive(false);
                CarsStartButtons[4].SetActive(false);
                Debug.LogError("This veh 4");
                if (CostsManager.IsVUnLocked(Cars[3].gameObject.tag))
                {
                    CarsStartButtons[3].SetActive(true);
                    CarDetails[3].SetActive(false);
                    if (CarsStartButtons[0].activeInHierarchy)
                    {
                        CarsStartButtons[0].SetActive(false);
                    }
                    Debug.LogError("This veh unlocked");
                }
                else
                {
                    CarDetails[3].SetActive(true);
                    CarsStartButtons[3].SetActive(false);
                    Debug.LogError("This veh locked");
                }
                iTween.ScaleFrom(CarDetails[3].gameObject, iTween.Hash("x", 0,
                                "y", 0, "time", 0.1f));
                UnLockCarsAmountText[3].text = CostsManager.GetVehiclesCost(Cars[3].gameObject.tag).ToString();
                WatchVideosText[3].text = CostsManager.GetVideoCount(Cars[3].gameObject.tag).ToString();
                CarDetails[1].SetActive(false);
                CarDetails[2].SetActive(false);
                CarDetails[0].SetActive(false);
                CarDetails[4].SetActive(false);
                break;
            case 4:
                CarsStartButtons[1].SetActive(false);
                CarsStartButtons[2].SetActive(false);
                CarsStartButtons[3].SetActive(false);
                CarsStartButtons[4].SetActive(false);
                ArrowButtons[0].GetComponent<Button>().interactable = true;
                // Last car, so the right arrow is disabled, mirroring case 0 for the left arrow.
                ArrowButtons[1].GetComponent<Button>().interactable = false;
                Cars[4].SetActive(true);
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                if (CostsManager.IsVUnLocked(Cars[4].gameObject.tag))
                {
                    CarsStartButtons[4].SetActive(true);
                    CarDetails[4].SetActive(false);
                    if (CarsStartButtons[0].activeInHierarchy)
                    {
                        CarsStartButtons[0].SetActive(false);
                    }
                }
                else
                {
                    CarDetails[4].SetActive(true);
                    CarsStartButtons[4].SetActive(false);
                }
                iTween.ScaleFrom(CarDetails[4].gameObject, iTween.Hash("x", 0,
                               "y", 0, "time", 0.1f));
                UnLockCarsAmountText[4].text = CostsManager.GetVehiclesCost(Cars[4].gameObject.tag).ToString();
                WatchVideosText[4].text = CostsManager.GetVideoCount(Cars[4].gameObject.tag).ToString();
                CarDetails[1].SetActive(false);
                CarDetails[2].SetActive(false);
                CarDetails[3].SetActive(false);
                CarDetails[0].SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Refreshes the remaining video counts for cars 2 to 4 and the cash label, then calls
    /// carPickVideoclick so the car at Count unlocks if its count has reached zero.
    /// </summary>
    public void UpdateTexts()
    {
        WatchVideosText[2].text = CostsManager.GetVideoCount(Cars[2].gameObject.tag).ToString();
        WatchVideosText[3].text = CostsManager.GetVideoCount(Cars[3].gameObject.tag).ToString();
        WatchVideosText[4].text = CostsManager.GetVideoCount(Cars[4].gameObject.tag).ToString();
        UpdateCash();
        carPickVideoclick();

    }
    /// <summary>
    /// If car 1 is now shown, the first car's start button is hidden after Arrange.
    /// </summary>
    public void LeftArrowPress()
    {
        Count = Count - 1;
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        Arrange();
        if (Cars[1].activeInHierarchy)
        {
            CarsStartButtons[0].SetActive(false);
        }
    }
    /// <summary>
    /// Example: moving from 0 to 1, Arrange sees Cars[0] still active and turns the first start
    /// button on. Case 1 turns it off only when car 1 is unlocked, so this check hides it for a
    /// locked car 1.
    /// </summary>
    public void RightArrowPress()
    {
        Count = Count + 1;
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        Arrange();
        if (Count == 1)
        {
            if (CarsStartButtons[0].activeInHierarchy)
            {
                CarsStartButtons[0].SetActive(false);
            }
        }
    }

    #endregion  FirstPage
    #region  Shop
    /// <summary>
    /// Opens the shop panel and scales its buttons in with a 0.15 s stagger. CarPickAmountClick
    /// also opens the panel when cash is short.
    /// </summary>
    public void OnShopClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        ShopBg.SetActive(true);
        float timefordelay = 0;
        for (int i = 0; i < ShopButtons.Length; i++)
        {
            iTween.ScaleFrom(ShopButtons[i], iTween.Hash("x", 0,
                             "y", 0, "time", 0.5f, "delay", timefordelay,
                             "easeType", iTween.EaseType.easeInCubic));
            timefordelay = timefordelay + 0.15f;
        }
    }
    public void ShopBackClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        ShopBg.SetActive(false);
    }
    #endregion Shop 

    #region Store
    /// <summary>
    /// Opens the store panel with the same staggered scale-in as the shop.
    /// </summary>
    public void OnStoreClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        StoreBg.SetActive(true);
        float timefordelay = 0;
        for (int i = 0; i < StoreButtons.Length; i++)
        {
            iTween.ScaleFrom(StoreButtons[i], iTween.Hash("x", 0,
                             "y", 0, "time", 0.5f, "delay", timefordelay,
                             "easeType", iTween.EaseType.easeInCubic));
            timefordelay = timefordelay + 0.15f;
        }
    }

    public void OnStoreBackClick()
    {
        SlidingAudio.instance.ButtonClicksBg(SlidingAudio.instance.ButtonClick);
        StoreBg.SetActive(false);
    }
    #endregion Store

    /// <summary>
    /// Loads the scene for the stored Path: 0 to 4 map to _Scene01 to _Scene05, and a missing key
    /// reads as 0. Any other value loads no scene.
    /// </summary>
    public void AssignPath()
    {
        switch (PlayerPrefs.GetInt("Path"))
        {
            case 0:
                SceneManager.LoadScene("_Scene01");
                break;
            case 1:
                SceneManager.LoadScene("_Scene02");
                break;
            case 2:
                SceneManager.LoadScene("_Scene03");
                break;
            case 3:
                SceneManager.LoadScene("_Scene04");
                break;
            case 4:
                SceneManager.LoadScene("_Scene05");
                break;
        }
    }
    public static Menu instance;
    public bool SSS;
}
