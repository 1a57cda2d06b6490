/*
 * Fills a five-row results table as cars cross a finish trigger, and shows the level-complete page
 * when the player arrives. AiCount is the shared counter. Each AI arrival increments it, and
 * NameDisplayToAI writes that car's row. The player's arrival uses the current count to choose the
 * row, place and reward, then increments it too, so AI cars that finish later take the rows below.
 * Start must run first to reset the static reward and next-race flag and to build the name list.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompleteTrigger : MonoBehaviour {

    /// <summary>
    /// Pool of display names for AI rows, built in Start. The same name can be drawn for more than
    /// one row.
    /// </summary>
    string[] Names;
    /// <summary>
    /// Number of rows already taken: the AI arrivals, plus one for the player once the player has
    /// finished.
    /// </summary>
    public int AiCount;
    public int PlayerCount;
    /// <summary>
    /// PositionSlot, NameSlot and BestTimeSlot are parallel arrays indexed by row. Each needs at
    /// least five elements, each carrying a Text component, because rows 0 to 4 are written.
    /// </summary>
    public GameObject[] PositionSlot;
    public GameObject[] NameSlot;
    public GameObject[] BestTimeSlot;
    public GameObject LevelCompletePage;
    /// <summary>
    /// Cash earned for the player's place: 1000, 600, 300, 200 or 100 for first to fifth, otherwise
    /// 0. Being static, it holds one value for all instances.
    /// </summary>
    public static int RewardCashAmount;
    /// <summary>
    /// Set to true only when the player finishes first.
    /// </summary>
    public static bool CanShowNextRace;
    /// <summary>
    /// Highlight colour for the text in the player's row.
    /// </summary>
    Color C = new Color(1f, 210f / 255f, 0f);
    
    void Start()
    {
        CanShowNextRace = false;
        RewardCashAmount = 0;
        Names = new string[]{"John","Paul","Kenny Acheson","Kurt Adolff","Lewis","Fernado","Michael","Nicho","JimClark",
            "Eddie","LanceStroll","Jack","Ralf","Marcus","Carlos","Jean","Jarno","Valttery","Nika"};
        AiCount = 0;
    }
    public void OnTriggerEnter(Collider col)
    {
        // Tags are compared exactly, so an object with neither tag is ignored.
        if (col.gameObject.tag=="AI")
        {
            // Incremented before the row is written, so the first AI car gets count 1 and fills
            // row 0.
            AiCount++;
            NameDisplayToAI(col.gameObject);
        }
        if (col.gameObject.tag == "Player")
        {
            // The player's row is AiCount and the player's place is AiCount + 1. If five AI have
            // already finished, no case matches, no row is filled and RewardCashAmount stays 0.
            switch (AiCount)
            {
                // First place also allows the next race and unlocks an achievement whose id is the
                // stored Path value, which defaults to 0.
                case (0):
                    NameSlot[0].GetComponent<Text>().text="You";
                    PositionSlot[0].GetComponent<Text>().text = "1";
                    BestTimeSlot[0].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                    NameSlot[0].GetComponent<Text>().color=C;
                    PositionSlot[0].GetComponent<Text>().color = C;
                    BestTimeSlot[0].GetComponent<Text>().color = C;
                    RewardCashAmount=1000;
                    CanShowNextRace=true;
                    // The leaderboard receives the reward amount, not the finish time.
                    PlayGameServicesHandler.Instance.PushScoreToLeaderBoard(RewardCashAmount,null);
                    PlayGameServicesHandler.Instance.UnlockAchievement(PlayerPrefs.GetInt("Path",0));
                    AiCount++;
                    break;
                case (1):
                    
                    NameSlot[1].GetComponent<Text>().text = "You";
                    PositionSlot[1].GetComponent<Text>().text = "2";
                    BestTimeSlot[1].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                    RewardCashAmount = 600;
                    NameSlot[1].GetComponent<Text>().color=C;
                    PositionSlot[1].GetComponent<Text>().color = C;
                    BestTimeSlot[1].GetComponent<Text>().color = C;
                    // Incrementing after the player's row keeps later AI cars below the player. If
                    // the player is second, AiCount goes from 1 to 2, and the next AI arrival
                    // makes it 3 and writes row 2 with place 3.
                    AiCount++;
                    
                    PlayGameServicesHandler.Instance.PushScoreToLeaderBoard(RewardCashAmount,null);
                    break;
                case (2):
                    
                    NameSlot[2].GetComponent<Text>().text = "You";
                    PositionSlot[2].GetComponent<Text>().text = "3";
                    BestTimeSlot[2].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                    RewardCashAmount = 300;
                    NameSlot[2].GetComponent<Text>().color=C;
                    PositionSlot[2].GetComponent<Text>().color = C;
                    BestTimeSlot[2].GetComponent<Text>().color = C;
                     AiCount++;
                     PlayGameServicesHandler.Instance.PushScoreToLeaderBoard(RewardCashAmount,null);
                    break;
                case (3):
                    
                    NameSlot[3].GetComponent<Text>().text = "You";
                    PositionSlot[3].GetComponent<Text>().text = "4";
                    BestTimeSlot[3].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                    RewardCashAmount = 200;
                    NameSlot[3].GetComponent<Text>().color=C;
                    PositionSlot[3].GetComponent<Text>().color = C;
                    BestTimeSlot[3].GetComponent<Text>().color = C;
                     AiCount++;
                     PlayGameServicesHandler.Instance.PushScoreToLeaderBoard(RewardCashAmount,null);
                    break;
                case (4):
                    
                    NameSlot[4].GetComponent<Text>().text = "You";
                    PositionSlot[4].GetComponent<Text>().text = "5";
                    BestTimeSlot[4].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                    RewardCashAmount = 100;
                    AiCount++;
                    NameSlot[4].GetComponent<Text>().color=C;
                    PositionSlot[4].GetComponent<Text>().color = C;
                    BestTimeSlot[4].GetComponent<Text>().color = C;
                    PlayGameServicesHandler.Instance.PushScoreToLeaderBoard(RewardCashAmount,null);
                    break;
            }
            // The page is activated before the tween, so it is visible while iTween scales it to x
            // 1, y 1 over half a second with an exponential ease-in-out.
            LevelCompletePage.SetActive(true);
            iTween.ScaleTo(LevelCompletePage, iTween.Hash("x",1,"y",1, "time", .5, "delay", 0, "easeType", iTween.EaseType.easeInOutExpo));
        }
    }

    /// <summary>
    /// Writes the row for the AI car that has just arrived, using AiCount as its place and AiCount
    /// - 1 as its row. It copies the running timer text as the car's time and disables the car's AI
    /// controller so it stops driving. A count above 5 matches no case, so that car's row is not
    /// written and its controller stays enabled.
    /// </summary>
    public void NameDisplayToAI(GameObject ColObj)
    {
        switch (AiCount)
        {
            case (1):
                NameSlot[0].GetComponent<Text>().text = GetRandomNameInArray();
                PositionSlot[0].GetComponent<Text>().text = AiCount + "";
                BestTimeSlot[0].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                ColObj.gameObject.GetComponent<RCC_AICarController>().enabled = false;
                break;

            case (2):
                NameSlot[1].GetComponent<Text>().text = GetRandomNameInArray();
                PositionSlot[1].GetComponent<Text>().text = AiCount + "";
                BestTimeSlot[1].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                ColObj.gameObject.GetComponent<RCC_AICarController>().enabled = false;
                break;

            case (3):
                NameSlot[2].GetComponent<Text>().text = GetRandomNameInArray();
                PositionSlot[2].GetComponent<Text>().text = AiCount + "";
                BestTimeSlot[2].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                ColObj.gameObject.GetComponent<RCC_AICarController>().enabled = false;
                break;

            case (4):
                NameSlot[3].GetComponent<Text>().text = GetRandomNameInArray();
                PositionSlot[3].GetComponent<Text>().text = AiCount + "";
                BestTimeSlot[3].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                ColObj.gameObject.GetComponent<RCC_AICarController>().enabled = false;
                break;

            case (5):
                NameSlot[4].GetComponent<Text>().text = GetRandomNameInArray();
                PositionSlot[4].GetComponent<Text>().text = AiCount + "";
                BestTimeSlot[4].GetComponent<Text>().text = GameManager.instance.TextTimer.text;
                ColObj.gameObject.GetComponent<RCC_AICarController>().enabled = false;
                break;
        }
    }

    public string GetRandomNameInArray()
    {

        // The int overload of Random.Range excludes its upper bound, so any index from 0 to
        // Names.Length - 1 can be picked.
        return Names[Random.Range(0, Names.Length)];
    
    }
}
