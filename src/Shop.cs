/*
 * Animates the shop items in and fills four labels with the text saved in PlayerPrefs under the
 * first four product ids. Button clicks pass an index to ShopBuy, which forwards it to Purchaser.
 */
using UnityEngine;
using UnityEngine.UI;
public class Shop : MonoBehaviour
{
    public Text[] AmountText;
    public GameObject[] anims;
    public void OnEnable()
    {
     
        float Delay = 0.0F;
        for (int i = 0; i < anims.Length; i++)
        {
            // Each item grows from zero width and height to its set scale. The delays step by
            // 0.15, so the fourth item starts at 0.45 seconds.
            iTween.ScaleFrom(anims[i], iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", Delay, "easeType", iTween.EaseType.easeInCirc));
            Delay += 0.15f;
        }

        // A label shows "BUY" when no string is stored under its id.
        AmountText[0].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[0].id.ToString(), "BUY");
        AmountText[1].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[1].id.ToString(), "BUY");
        AmountText[2].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[2].id.ToString(), "BUY");
        AmountText[3].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[3].id.ToString(), "BUY");

    }
    public void ShopBuy(int N)
    {
        // Only indexes 0 to 3 reach Purchaser. Any other value does nothing.
        switch (N)
        {
            case 0:
                Purchaser.Instance.BuyProductID(0);
                break;
            case 1:
                Purchaser.Instance.BuyProductID(1);
                break;
            case 2:
                Purchaser.Instance.BuyProductID(2);
                break;
            case 3:
                Purchaser.Instance.BuyProductID(3);
                break;
        }

    }
}
