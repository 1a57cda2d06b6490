/*
 * Animates the store panel when it opens and shows the text saved under product ids 4 and 5.
 * UnlockAllBuy and PurchaseNoAds pass those same ids to Purchaser.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour {
    public GameObject[] anims;
    public GameObject[] anims2;

    public Text[] AmountText;
    void OnEnable()
    {

        float Delay = 0.0F;
        for (int i = 0; i < anims.Length; i++)
        {
            // Each element grows from zero scale and starts 0.15 seconds after the one before it.
            iTween.ScaleFrom(anims[i], iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", Delay, "easeType", iTween.EaseType.easeInCirc));
            Delay += 0.15f;
        }

        float Delay2 = 0.0F;
        // The second group scales to full size with the same delays.
        for (int i = 0; i < anims2.Length; i++)
        {
            iTween.ScaleTo(anims2[i], iTween.Hash("x", 1, "y", 1, "time", 0.5, "delay", Delay2, "easeType", iTween.EaseType.easeInCirc));
            Delay2 += 0.15f;
        }

        // The labels read PlayerPrefs keys named by product ids 4 and 5 and show "BUY" when
        // nothing is stored.
        AmountText[0].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[4].id.ToString(), "BUY");
        AmountText[1].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[5].id.ToString(), "BUY");
    }

    public void UnlockAllBuy()
    {
        Purchaser.Instance.BuyProductID(4);
    }
    public void PurchaseNoAds()
    {
        Purchaser.Instance.BuyProductID(5);
    }
}
