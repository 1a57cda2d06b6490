// The start. Unity scripts have no main: the engine loads a scene and calls them. Unity can't run
// here, so this host does the engine's part and no more: it creates each scene's objects in code
// with the components and inspector values the scripts expect, runs the frames, and turns typed
// lines into the clicks, keys and collisions a player causes. There are no scene files and no art:
// objects are plain named GameObjects.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Boot resets both the OnClick table and Engine, so calling it again starts a fresh game; saved
/// PlayerPrefs values stay in their file.
/// </summary>
public static class Program
{
    /// <summary>
    /// wait 1 runs Math.Round(1 / FrameLength) = 60 frames, plus the frame every accepted command
    /// ends with, 61 in all.
    /// </summary>
    const float FrameLength = 1 / 60f;

    // Each button's On Click, as the scene's inspector wires it.
    static readonly Dictionary<GameObject, Action> OnClick = new Dictionary<GameObject, Action>();

    /// <summary>
    /// If no builder is registered under the first scene's name, Engine.Load only logs it, and just
    /// the kept objects remain.
    /// </summary>
    public static void Main(string[] args)
    {
        Boot(args.Length > 0 ? args[0] : "Menu");
        // A blank line still reaches Run and advances one frame.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Creates the objects kept across scenes, runs a frame so their Start runs, then loads the
    /// first scene and runs one frame.
    /// </summary>
    public static void Boot(string scene)
    {
        // A destroyed object compares equal to null, so the CarSelect made below replaces an
        // earlier Boot's in CarSelect.instance.
        Engine.Reset();
        // Scene loads leave stale entries here, but click only searches live objects.
        OnClick.Clear();
        Engine.Scenes["Menu"] = BuildMenu;
        Engine.Scenes["Test"] = BuildTest;
        // After OnNextClick moves Path from 1 to 2, it loads "_Scene0" + 3, that is _Scene03.
        for (int i = 1; i <= 5; i++)
        {
            Engine.Scenes["_Scene0" + i] = BuildRace;
        }
        // AddComponent runs Awake at once, before the sources and clips below are set; they are in
        // place by Start in the first Frame.
        var audio = new GameObject("SlidingAudio").AddComponent<SlidingAudio>();
        audio.BgMusic = audio.gameObject.AddComponent<AudioSource>();
        audio.ButtonClicks = audio.gameObject.AddComponent<AudioSource>();
        audio.BgMenu = new AudioClip { name = "BgMenu" };
        audio.BgGamePlay = new AudioClip { name = "BgGamePlay" };
        audio.ButtonClick = new AudioClip { name = "ButtonClick" };
        // CarSelect marks itself kept only in Start, so the Frame before Load is needed, or Load
        // would destroy it.
        new GameObject("CarSelect").AddComponent<CarSelect>();
        new GameObject("AdsManager").AddComponent<AdsManager>();
        Engine.Frame(FrameLength);
        // Load here builds the scene at once; the next Frame runs Start for its behaviours, which
        // get no Update until a later frame.
        Engine.Load(scene);
        Engine.Frame(FrameLength);
    }

    /// <summary>
    /// Runs one typed command, then one frame.
    /// </summary>
    public static void Run(string line)
    {
        // Runs of spaces count as one separator, so an object name containing a space can't be
        // given.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Command words are case sensitive; a failed guard falls to default like an unknown word.
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            // Only objects made by Clickable match, by exact name; with duplicate names the
            // earliest created wins.
            case "click" when words.Length == 2 && Engine.Objects.FirstOrDefault(o => o.name == words[1] && OnClick.ContainsKey(o)) is GameObject button:
                Press(button);
                break;
            // Key names match in any case; the frame ending this command clears the key after
            // Update, so one Update round sees it.
            case "key" when words.Length == 2 && Enum.TryParse<KeyCode>(words[1], true, out var key):
                Engine.Press(key);
                break;
            // The trigger is found by name, active or not; the entering object is the first active
            // one with that name or tag, so "trigger FinishLine AI" picks AI1.
            case "trigger" when words.Length == 3 && Find(words[1]) is GameObject trigger:
                var car = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && (o.name == words[2] || o.tag == words[2]));
                if (car == null)
                {
                    // Rejected commands return before the closing frame, leaving game time
                    // unchanged.
                    Console.WriteLine("no active car " + words[2]);
                    return;
                }
                trigger.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
                break;
            // Seconds are real time: Frame scales each step by Time.timeScale, so at time scale 0,
            // wait 2 runs 120 frames without moving game time.
            case "wait" when words.Length == 2 && float.TryParse(words[1], out var seconds):
                for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
                {
                    Engine.Frame(FrameLength);
                }
                break;
            case "state":
                Console.WriteLine(State());
                break;
            default:
                Console.WriteLine("unknown command or object: " + line);
                return;
        }
        // In this frame Update sees a pressed key, a LoadScene asked by a click is carried out,
        // and behaviours not yet started get Start.
        Engine.Frame(FrameLength);
    }

    /// <summary>
    /// As in the engine, a button runs its On Click only when it is shown and interactable; an
    /// exception is logged and the game goes on.
    /// </summary>
    static void Press(GameObject button)
    {
        // activeInHierarchy checks parents too, so CoinPack1 is refused while ShopBg is hidden.
        if (!button.activeInHierarchy || !button.GetComponent<Button>().interactable)
        {
            Console.WriteLine(button.name + " can't be pressed now");
            return;
        }
        try
        {
            // A click that loads a scene only sets it pending; the change comes in the frame Run
            // ends with.
            OnClick[button]();
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    /// <summary>
    /// What a player would see: each object active in the hierarchy, then the scene, sound volume and time scale.
    /// </summary>
    public static string State()
    {
        // Objects come in creation order: Boot's kept objects first, then the scene's, each parent
        // ahead of its children.
        var lines = Engine.Objects.Where(o => o.activeInHierarchy).Select(Describe).ToList();
        lines.Add("scene " + SceneManager.GetActiveScene().name + ", volume " + AudioListener.volume + ", time scale " + Time.timeScale);
        return string.Join(Environment.NewLine, lines);
    }

    static string Describe(GameObject o)
    {
        var t = o.transform;
        // Only the direct parent is named, as in SettingsBg/VolumeOn.
        var line = (t.parent ? t.parent.gameObject.name + "/" : "") + o.name;
        if (o.GetComponent<Text>() is Text text) line += " \"" + text.text + "\"";
        if (o.GetComponent<Button>() is Button button && !button.interactable) line += " (not interactable)";
        // Scale shows only when x or y is not 1, so the garage panels read "scale 0,0" while
        // shrunk.
        if (t.localScale.x != 1 || t.localScale.y != 1) line += $" scale {t.localScale.x:0.##},{t.localScale.y:0.##}";
        if (t.eulerAngles.z != 0) line += $" rotation z {t.eulerAngles.z:0.#}";
        if (o.GetComponent<Renderer>() is Renderer r) line += $" texture offset {r.material.mainTextureOffset.x:0.##},{r.material.mainTextureOffset.y:0.##}";
        if (o.GetComponent<SlidingAudio>() is SlidingAudio audio) line += " music " + (audio.BgMusic.clip ? audio.BgMusic.clip.name : "none") + (audio.BgMusic.mute ? " (muted)" : "");
        if (o.GetComponent<RCC_Camera>() is RCC_Camera camera) line += " following " + (camera.playerCar ? camera.playerCar.name : "nothing");
        return line;
    }

    /// <summary>
    /// The active state is set before any component is added, so an inactive object's behaviours
    /// get Awake but not OnEnable: LevelCompletePage pays its reward only when shown, not when the
    /// race is built.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.SetParent(parent?.transform);
        o.SetActive(active);
        return o;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() => Make(name, parent, active).AddComponent<T>();

    /// <summary>
    /// A click runs the action stored here; one action may serve several buttons, as VolumeOn and
    /// VolumeOff both call VolumeControl.
    /// </summary>
    static GameObject Clickable(string name, Action onClick, GameObject parent = null, bool active = true)
    {
        var button = Add<Button>(name, parent, active).gameObject;
        OnClick[button] = onClick;
        return button;
    }

    /// <summary>
    /// Numbers run from 1, so builders subtract 1 to index arrays: CoinPack1 to CoinPack4 call
    /// ShopBuy(0) to ShopBuy(3).
    /// </summary>
    static T[] Many<T>(int count, Func<int, T> make) => Enumerable.Range(1, count).Select(make).ToArray();

    static void BuildMenu()
    {
        var menu = Add<Menu>("Menu");
        menu.anims = new[] { Make("Title"), Clickable("PlayButton", menu.OnMenuPlayClick), Clickable("SettingsButton", menu.OnSettingsClick), Clickable("MoreGamesButton", menu.OnMoreGamesClick) };
        Clickable("ShopButton", menu.OnShopClick);
        Clickable("StoreButton", menu.OnStoreClick);
        Clickable("TempPlayButton", menu.OnTempPlayButton);
        menu.ArrowButtons = new[] { Clickable("LeftArrow", menu.LeftArrowPress), Clickable("RightArrow", menu.RightArrowPress) };
        // Only Car1 starts shown; the tags name each car to CostsManager.DecVideoCount when
        // AdsManager pays a watched video.
        menu.Cars = Many(5, i => Make("Car" + i, active: i == 1, tag: "Car" + i));
        menu.CarDetails = Many(5, i => Make("Car" + i + "Details", active: false));
        // Each car's buttons and texts are children of its details panel, so they show and hide
        // with it.
        menu.CarsAmountsButton = Many(5, i => Clickable("Car" + i + "Buy", menu.CarPickAmountClick, menu.CarDetails[i - 1]));
        menu.CarsWatchVideoButtons = Many(5, i => Clickable("Car" + i + "WatchVideo", menu.UnlockVideoDecrement, menu.CarDetails[i - 1]));
        menu.UnLockCarsAmountText = Many(5, i => Add<Text>("Car" + i + "Price", menu.CarDetails[i - 1]));
        menu.WatchVideosText = Many(5, i => Add<Text>("Car" + i + "Videos", menu.CarDetails[i - 1]));
        menu.ShareButton = Clickable("ShareButton", menu.FshareToUnlockVehicle, menu.CarDetails[1]);
        menu.UpGradeDetails = new[] { Make("GarageTitle"), Make("GaragePanel") };
        // Each lambda captures its own i, so Car3Start calls CarSelectFromEnum(3).
        menu.CarsStartButtons = Many(5, i => Clickable("Car" + i + "Start", () => menu.CarSelectFromEnum(i), menu.UpGradeDetails[1], false));
        // The garage title and panel are hidden by zero scale, not by SetActive.
        foreach (var o in menu.UpGradeDetails)
        {
            o.transform.localScale = new Vector3(0, 0, 1);
        }
        menu.TotalCashText = Add<Text>("TotalCashText");
        // SignInText is a child of SignInButton, the GameObject Clickable returns.
        menu.SignIn = Add<Text>("SignInText", Clickable("SignInButton", menu.SignInOut));
        menu.SettingsBg = Make("SettingsBg", active: false);
        menu.Volumeon = Clickable("VolumeOn", menu.VolumeControl, menu.SettingsBg);
        menu.VolumeOff = Clickable("VolumeOff", menu.VolumeControl, menu.SettingsBg, false);
        menu.SettingsButtons = new[] { Clickable("LeaderBoardButton", menu.LeaderBoardClick, menu.SettingsBg), Clickable("AchievementsButton", menu.AcheivementsClick, menu.SettingsBg) };
        Clickable("SettingsBack", menu.SettingsBack, menu.SettingsBg);

        var shop = Add<Shop>("ShopBg", active: false);
        menu.ShopButtons = Many(4, i => Clickable("CoinPack" + i, () => shop.ShopBuy(i - 1), shop.gameObject));
        Clickable("ShopBack", menu.ShopBackClick, shop.gameObject);
        shop.AmountText = Many(4, i => Add<Text>("CoinPack" + i + "Price", shop.gameObject));
        shop.anims = shop.AmountText.Select(t => t.gameObject).ToArray();
        menu.ShopBg = shop.gameObject;

        var store = Add<Store>("StoreBg", active: false);
        menu.StoreButtons = new[] { Clickable("UnlockAllBuy", store.UnlockAllBuy, store.gameObject), Clickable("NoAdsBuy", store.PurchaseNoAds, store.gameObject) };
        Clickable("StoreBack", menu.OnStoreBackClick, store.gameObject);
        store.AmountText = new[] { Add<Text>("UnlockAllPrice", store.gameObject), Add<Text>("NoAdsPrice", store.gameObject) };
        store.anims = store.AmountText.Select(t => t.gameObject).ToArray();
        store.anims2 = new GameObject[0];
        menu.StoreBg = store.gameObject;

        var bonus = Add<DailyBonus>("DailyBonusObj", active: false);
        // One array serves as both anims and DaysClaimButtons; Day1 calls ClaimButtonClick(0).
        bonus.anims = bonus.DaysClaimButtons = Many(7, i => Clickable("Day" + i, () => bonus.ClaimButtonClick(i - 1), bonus.gameObject));
        // Press refuses every day until some code makes its Button interactable.
        foreach (var day in bonus.DaysClaimButtons)
        {
            day.GetComponent<Button>().interactable = false;
        }
        // The bonus panel, the free cash panel and the menu all write to one cash Text.
        bonus.MenuTotalText = menu.TotalCashText;
        menu.DailyBonusObj = bonus.gameObject;

        var freeCash = Add<UpgradeFreeCash>("FreeCashBg", active: false);
        freeCash.FacebookOK = Clickable("FacebookOK", freeCash.OnFaceBookClick, freeCash.gameObject);
        freeCash.TwitterOK = Clickable("TwitterOK", freeCash.OnTwitterClick, freeCash.gameObject);
        freeCash.YouTubeOK = Clickable("YouTubeOK", freeCash.OnYoutubeClick, freeCash.gameObject);
        Clickable("FreeCashVideo", menu.OnFreeCashClick, freeCash.gameObject);
        Clickable("FreeCashBack", freeCash.OnBackButtonClick, freeCash.gameObject);
        freeCash.anims = new[] { freeCash.FacebookOK, freeCash.TwitterOK, freeCash.YouTubeOK };
        freeCash.TotalCash = menu.TotalCashText;
        menu.FreeCashBg = freeCash.gameObject;

        var offer = Add<Offer>("OfferObj", active: false);
        offer.anims = new[] { Clickable("OfferBuy", offer.OnOfferButtonClick, offer.gameObject), Clickable("OfferClose", offer.OnCloseClick, offer.gameObject) };
        offer.BeforeAmount = Add<Text>("OfferBeforeAmount", offer.gameObject);
        offer.OfferAmount = Add<Text>("OfferAmount", offer.gameObject);
        menu.OfferObj = offer.gameObject;

        menu.LoadingBg = Make("LoadingBg");
        menu.UpGradeImg = Make("UpGradeImg", active: false);
        menu.UpgradeBack = Clickable("UpgradeBack", menu.OnUpgradeBackClick, active: false);
        menu.UnlockAllCarsButton = Clickable("UnlockAllCarsButton", menu.UnlockAllButtonBuy, active: false);
        menu.UpGradeFreeCash = Clickable("UpGradeFreeCash", menu.OnUpgradeFreeCashClick);
    }

    /// <summary>
    /// The five tracks differ only in art, so one builder serves them all.
    /// </summary>
    static void BuildRace()
    {
        var manager = Add<GameManager>("GameManager");
        manager.TextTimer = Add<Text>("Timer");
        // All five player cars start inactive with the tag Player, so "trigger FinishLine Player"
        // finds only a car that something has activated.
        var cars = Many(5, i => Add<Collider>("Car" + i, active: false).gameObject);
        foreach (var car in cars)
        {
            car.tag = "Player";
        }
        (manager.Car1, manager.Car2, manager.Car3, manager.Car4, manager.Car5) = (cars[0], cars[1], cars[2], cars[3], cars[4]);
        manager.PositionToInst = Make("StartPoint");
        Add<RCC_Camera>("Camera");
        foreach (var ai in Many(5, i => Make("AI" + i, tag: "AI")))
        {
            ai.AddComponent<Collider>();
            ai.AddComponent<RCC_AICarController>();
        }

        var page = Add<LevelCompletePage>("LevelCompletePage", active: false);
        page.transform.localScale = new Vector3(0, 0, 1);
        page.RewardText = Add<Text>("RewardText", page.gameObject);
        page.NextButton = Clickable("NextButton", page.OnNextClick, page.gameObject);
        Clickable("CompleteHomeButton", page.OnHomeClick, page.gameObject);
        var finish = Add<CompleteTrigger>("FinishLine");
        finish.LevelCompletePage = page.gameObject;
        // Each of the five result rows has place, name and time texts inside the complete page.
        finish.PositionSlot = Many(5, i => Add<Text>("Row" + i + "Place", page.gameObject).gameObject);
        finish.NameSlot = Many(5, i => Add<Text>("Row" + i + "Name", page.gameObject).gameObject);
        finish.BestTimeSlot = Many(5, i => Add<Text>("Row" + i + "Time", page.gameObject).gameObject);

        var fail = Add<FailPopUp>("FailPopUp", active: false);
        fail.anims = new[] { Clickable("RetryButton", fail.OnRetryClick, fail.gameObject), Clickable("HomeButton", fail.OnHomeClick, fail.gameObject) };
        Clickable("FailUnlockAllButton", fail.UnlockAllBuy, fail.gameObject);
        Add<FailTrigger>("FailZone").FailCanvasObj = fail.gameObject;
        var pause = Add<PauseScreen>("PauseScreen", active: false);
        // This button has no script handler; it only activates the pause screen.
        Clickable("PauseButton", () => pause.gameObject.SetActive(true));
        Clickable("ResumeButton", pause.OnResumeClick, pause.gameObject);
        Clickable("PauseRetryButton", pause.OnRetryClick, pause.gameObject);
        Clickable("PauseHomeButton", pause.OnHomeClick, pause.gameObject);
        var slide = Add<Renderer>("WaterSlide").gameObject;
        // Is_Start is set after Awake, which ran inside AddComponent, but before Start.
        slide.AddComponent<WaterSlidePath>().Is_Start = true;
    }

    static void BuildTest()
    {
        // The Test scene holds just a Test behaviour and its wiper object.
        Add<Test>("Test").wiper = Make("Wiper");
    }
}
