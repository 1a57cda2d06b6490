// Stand-in for the ad network's manager: no ads are shown; each request is logged, and a rewarded
// video counts as watched on the next frame and pays its reward.
using UnityEngine;

public enum ReachedPage { Menu, LevelFail }
public enum RewardType { Coins, Unlock }

public class AdsManager : MonoBehaviour
{
    public class Product
    {
        public string id;
    }

    public static AdsManager Instance;
    /// <summary>
    /// 0 to 3 the shop's coin packs, 4 unlock all cars, 5 no ads, 6 the weekend offer.
    /// </summary>
    public Product[] productIds =
    {
        new Product { id = "coins_pack_1" }, new Product { id = "coins_pack_2" }, new Product { id = "coins_pack_3" },
        new Product { id = "coins_pack_4" }, new Product { id = "unlock_all_cars" }, new Product { id = "no_ads" },
        new Product { id = "weekend_offer" }
    };
    public int WeekendOffer = 1;
    public float levelFailAdDelay;
    RewardType reward;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void SetStatus(ReachedPage page, int level) => Debug.Log("Ads: " + page + " ad asked, level " + level);

    public void SetStatusWithDelay(ReachedPage page, float delay, int level) => Debug.Log("Ads: " + page + " ad asked after " + delay + " s, level " + level);

    public void ShowMoreGames() => Debug.Log("Ads: more games asked");

    public void ShowRewardedVideo(RewardType type)
    {
        Debug.Log("Ads: rewarded video for " + type);
        reward = type;
        Invoke("VideoWatched", 0);
    }

    void VideoWatched()
    {
        if (reward == RewardType.Coins)
        {
            CostsManager.AddCash(500);
        }
        else
        {
            CostsManager.DecVideoCount(Menu.instance.Cars[Menu.VideoCarNo].tag);
        }
        Menu.instance.UpdateTexts();
    }
}
