/*
 * Wraps FoxPlugin calls behind fixed settings: the app scheme for conversions, and numeric ids
 * passed to sendLtv for the conversion, tap-to-start and tutorial events.
 */
using UnityEngine;
using Game.Manager;

public static class FoxSDK
{
    private const string APP_SCHEME = "com.dorbetor.solleren.griffon://";
    private const int CV_ID = 3722;
    private const int TAP_TO_START_ID = 3731;
    private const int FINISHTUTORIAL_ID = 3721;
    public static void SendConversion()
    {
        FoxPlugin.sendConversion(APP_SCHEME);
    }
    
    public static void SendStartSession()
    {
        FoxPlugin.sendStartSession();
    }
    
    public static void SendEndSession()
    {
        FoxPlugin.sendEndSession();
    }

    /// <summary>
    /// Sets _sku and _price, calls sendLtv with CV_ID, then sends the purchase event; quantity is
    /// fixed at 1 and currency at JPY, and the product label is the CP count followed by CP, so CP
    /// 500 gives 500CP.
    /// </summary>
    public static void SendPurchaseEvent(string productId, string orderId, Griffon.Models.CPShopModelInfo prodInfo) 
    {
        string cpJsonString = string.Format("{0}CP",prodInfo.CP); // Sets Coins Purchased with transaction
        FoxPlugin.addParameter("_sku", prodInfo.ProductID);
        FoxPlugin.addParameter("_price", prodInfo.Price.ToString());
        FoxPlugin.sendLtv(CV_ID);
        FoxPlugin.sendEventPurchase(
                    "Purchase", //event label
                    null, //category
                    null, //action
                    orderId, //Order Id
                    prodInfo.ProductID, //Product Id
                    cpJsonString, //product label
                    (double)prodInfo.Price, //price
                    1,  //quantity
                    "JPY"); //currency
    }

    public static void SendTapToStart()
    {
        FoxPlugin.sendLtv(TAP_TO_START_ID);
    }

    public static void SendFinishTutorial()
    {
        FoxPlugin.sendLtv(FINISHTUTORIAL_ID);
    }
}
