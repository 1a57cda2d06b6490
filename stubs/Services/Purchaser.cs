// Stand-in for the billing service: no store is reached, and every purchase is refused as unpaid.
using UnityEngine;

public class Purchaser
{
    public static Purchaser Instance = new Purchaser();

    public void BuyProductID(int index) => Debug.Log("Billing: " + AdsManager.Instance.productIds[index].id + " refused, not paid");
}
