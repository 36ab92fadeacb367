/*
 * Implements IAnalytics with every notification left empty, so any event reported through it is
 * ignored and nothing is sent anywhere.
 */
using Game.Manager;
using System;
using Object = UnityEngine.Object;
using Griffon.Models;

public class UnityAnalytics : IAnalytics
{
    /// <summary>
    /// The constructor takes no arguments and does no setup, so an instance can be created at any
    /// time.
    /// </summary>
    public UnityAnalytics ()
    {
        
    }

    // ゲーム開始
    public void NotifyStartGame () {
    }

    // 新規登録完了
    public void NotifyRegistered() {
    }

    // キャラクター作成完了
    public void NotifyCharacterSetupCompleted() {
    }

    // レベルアップ
    public void NotifyLevelUp(int previousLevel, int nowLevel) {
    }

    // 抽選完了
    public void NotifyFinishLotto() {
    }

    // チュートリアル完了
    public void NotifyFinishTutorial() {
    }

    // タップ to スタート
    public void NotifyTapToStart() {
    }

    // マスタダウンロード開始
    public void NotifyAssetBundleDownloadStart() {
    }

    // マスタダウンロード終了
    public void NotifyAssetBundleDownloadEnd() {
    }

    // クエストスタート
    public void NotifyAcceptQuest(int questCode) {
    }

    // クエストクリア
    public void NotifyClearQuest(int questCode) {
    }

    // ショップ購入(必須課金)
    public void NotifyPurchase(string productId, string orderId) 
    {

    }
}
