/*
 * Offer popup: when enabled it bounces its elements in with a 0.15 s stagger. It fills both price
 * labels from strings stored under the ids of product entries 4 and 6, showing BUY when none is
 * stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class Offer : MonoBehaviour
{
    public GameObject[] anims;
    public Text BeforeAmount, OfferAmount;
    void OnEnable()
    {
        float timeforfirst = 0;
        for (int i = 0; i < anims.Length; i++)
        {
            iTween.ScaleFrom(anims[i], iTween.Hash("x", 0,
                              "y", 0, "time", 0.5f, "delay", timeforfirst,
                              "easeType", iTween.EaseType.easeOutBounce));
            timeforfirst = timeforfirst + 0.15f;
        }
        BeforeAmount.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[4].id.ToString(), "BUY");
        OfferAmount.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[6].id.ToString(), "BUY");
    }
    /// <summary>
    /// Starts the purchase of product 6 and closes the popup one second later.
    /// </summary>
    public void OnOfferButtonClick()
    {
        Purchaser.Instance.BuyProductID(6);
        Invoke("Disable", 1f);
    }
    public void OnCloseClick()
    {
        Disable();
    }
    public void Disable()
    {
        this.gameObject.SetActive(false);
    }
}
