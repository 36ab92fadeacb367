/*
 * Reports game milestones on Android by sending each one to API.Design.NewEvent and to the server
 * event API, and, for some milestones, to FoxSDK and GoogleAdWords. Start-game, level-up and lotto
 * notifications send nothing. Purchase reporting first resolves the product against the shop list
 * in CPShopModel and reports only when a match is found.
 */
using Game.Manager;
using System;
using Object = UnityEngine.Object;
using Griffon.Models;
using static GA;
using Solleren.Griffon.Network;

public class AndroidAnalytics : IAnalytics
{
    public AndroidAnalytics()
    {

    }
    /// <summary>
    /// Builds the server event call and hands the task to the web layer to run; the caller neither
    /// waits for nor sees its result.
    /// </summary>
    private void CallWebAPIEvent(string eventTag)
    {
        var gWebApi = NetworkManager.GetInstance().Web.Interface;
        var task = gWebApi.EventAsync(eventTag);
        NetworkManager.GetInstance().Web.StartTask(task);
    }
    // ゲーム開始
    public void NotifyStartGame() {
    }

    // 新規登録完了
    public void NotifyRegistered()
    {
        API.Design.NewEvent("registered");
        CallWebAPIEvent("registered");
    }

    // キャラクター作成完了
    public void NotifyCharacterSetupCompleted()
    {
        API.Design.NewEvent("new_character");
        CallWebAPIEvent("new_character");
    }

    // レベルアップ
    public void NotifyLevelUp(int previousLevel, int nowLevel)
    {
    }

    // 抽選完了
    public void NotifyFinishLotto()
    {
    }

    // チュートリアル完了
    public void NotifyFinishTutorial()
    {
        FoxSDK.SendFinishTutorial();
        
        GoogleAdWords.RemarketingTutorialFinish();
    }

    // タップ to スタート
    public void NotifyTapToStart()
    {
        API.Design.NewEvent("tap_to_start");
        CallWebAPIEvent("tap_to_start");
        FoxSDK.SendTapToStart();
        
        GoogleAdWords.RemarketingTapToStart();
    }

    // マスタダウンロード開始
    public void NotifyAssetBundleDownloadStart()
    {
        API.Design.NewEvent("assets_download_start");
        CallWebAPIEvent("assets_download_start");
    }

    // マスタダウンロード終了
    public void NotifyAssetBundleDownloadEnd()
    {
        API.Design.NewEvent("assets_download_end");
        CallWebAPIEvent("assets_download_end");
    }

    // クエストスタート
    public void NotifyAcceptQuest(int questCode)
    {
        // The same quest is tagged with a colon for API.Design and an underscore for the server,
        // so quest 12 becomes accept_quest:12 and accept_quest_12.
        API.Design.NewEvent("accept_quest:" + questCode);
        CallWebAPIEvent("accept_quest_" + questCode);
    }

    // クエストクリア
    public void NotifyClearQuest(int questCode)
    {
        API.Design.NewEvent("clear_quest:" + questCode);
        CallWebAPIEvent("clear_quest_" + questCode);
    }

    // ショップ購入(必須課金)
    public void NotifyPurchase(string productId, string orderId)
    {
        // itemList from CPShop received from API
        
        CPShopModelInfo item = null;
        
        // Linear search that stops at the first entry whose ProductID matches ignoring case; a
        // null productId would throw here.
        foreach (var entry in CPShopModel.Get().ShopItemList) 
        {
            if (productId.Equals(entry.ProductID, System.StringComparison.OrdinalIgnoreCase)) 
            {
                // found the valid ProductID
                item = entry; break;
            }
        }
        
        // An unknown product sends no purchase data to either FoxSDK or GoogleAdWords; it is only
        // logged.
        if (item != null) {
            FoxSDK.SendPurchaseEvent(productId, orderId, item);
            GoogleAdWords.ConversionPurchase(item.Price.ToString());
            GoogleAdWords.RemarketingPurchaseFinish();
        }
        else {
            Logger.CriticalError("Android cannot send Purchase Analytic Data for product: "+productId);
        }
    }
}
