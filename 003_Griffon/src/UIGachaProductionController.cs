/*
 * Plays the gacha draw sequence across four UIProductionAnimController parts, each driven with the
 * same clip index. PlayProduction resets the shared touch and play state, then a coroutine plays a
 * ready clip, one start clip and one draw clip per drawn item offset by a rarity tier, and a
 * finish loop. It then opens a result window, waits until that window is closed, returns the parts
 * to standby, fires OnFinish and disposes the result. A touch makes every wait return early and
 * ends the per-item loop.
 */
using Griffon.Models;
using System;
using System.Collections;
using UnityEngine;
public class UIGachaProductionController : UIProductionController
{
    [SerializeField]
    private UIProductionAnimController objAnimation;                 // ガチャ演出オブジェクトのアニメーションコンポーネント
    [SerializeField]
    private UIProductionAnimController cameraAnimation;              // カメラアニメーションコンポーネント
    [SerializeField]
    private UIProductionAnimController effectAnimation;              // エフェクトアニメーションコンポーネント
    [SerializeField]
    private UIProductionAnimController itemAnimation;                // アイテムアニメーションコンポーネント
    /// <summary>
    /// Only the first icon is swapped, once for each drawn item.
    /// </summary>
    [SerializeField]
    private UISwapProductionItemIcon[] itemIcons;                    // アイテムアイコン

    /// <summary>
    /// Invoked once by ProductionFinish and then cleared, so listeners must subscribe again for
    /// each production.
    /// </summary>
    public event Action<UIGachaProductionController> OnFinish;       // ガチャ演出完了コールバック


    /// <summary>
    /// Clip indexes are formatted into each part's clip name; start and draw add a rarity tier of 0
    /// to 5, giving 30 to 35 and 40 to 45.
    /// </summary>
    private const int StandbyIndex = 10;
    private const int ReadyIndex = 20;
    private const int StartIndex = 30;
    private const int DrawIndex = 40;
    private const int FinishLoopIndex = 50;
    private const int ToStandbyIndex = 60;

    // 全アニメーション再生
    protected override void PlayAnim(int index)
    {
        if(objAnimation != null)
        {
            objAnimation.Play(index);
        }

        if(cameraAnimation != null)
        {
            cameraAnimation.Play(index);
        }

        if(effectAnimation != null)
        {
            effectAnimation.Play(index);
        }

        if(itemAnimation != null)
        {
            itemAnimation.Play(index);
        }
    }

    // アニメーション再生中かを判定
    protected override bool IsPlayingAnimation()
    {
        // 演出用オブジェクト
        if(objAnimation.IsPlay)
        {
            return true;
        }
        // カメラ
        if(cameraAnimation.IsPlay)
        {
            return true;
        }
        // エフェクト
        if(effectAnimation.IsPlay)
        {
            return true;
        }
        // アイテム
        if(itemAnimation.IsPlay)
        {
            return true;
        }

        return false;
    }

    // ガチャ待機演出開始
    public void PlayStandby()
    {
        PlayAnim(StandbyIndex);
    }

    // ガチャ演出開始
    public void PlayProduction(GachaResult result)
    {
        //	共通演出処理
        PlayProductionCommon();

        StartCoroutine(GachaProduction(result));
    }

    // ガチャ演出
    private IEnumerator GachaProduction(GachaResult result)
    {

        IsPlay = true;

        //	準備演出
        PlayAnim(ReadyIndex);
        // The per-item loop starts only after the ready clip ends or a touch arrives.
        yield return StartCoroutine(WaitAnimation());

        // Items are walked from the end of this sorted array toward index 0, one per pass.
        GachaResult.Item[] sort_list = result.GetSortList();

        int item_count = sort_list.Length;
        int count = item_count;

        //	レアリティ毎に処理を分ける
        while(isTouch == false && 0 < count)
        {
            // Stack items, and items of neither kind, keep tier 0 and use the lowest-rarity clips.
            int rarity_index = 0;
            int index = count - 1;
            GachaResult.Item item = sort_list[index];
            if(item.EquipItem != null)
            {
                PossessionItemInfo item_info = item.EquipItem;
                //	アイテムアイコンを差し替え
                itemIcons[0].SetItemMasterID(item_info.masterItemID);

                GriffonData.EquipmentItem master_item = item_info.ItemData;
                Solleren.Griffon.Network.RARITY rarity = master_item.rarity;
                // Each tier covers the rarities below the next threshold; e.g. RARE1 is not below
                // RARE1 but is below RARE2, so its tier is 2 and it plays clips 32 and 42.
                if(rarity < Solleren.Griffon.Network.RARITY.COMMON2)
                {
                    //	UC以下
                    rarity_index = 0;
                }
                else if(rarity < Solleren.Griffon.Network.RARITY.RARE1)
                {
                    //	C
                    rarity_index = 1;
                }
                else if(rarity < Solleren.Griffon.Network.RARITY.RARE2)
                {
                    //	R
                    rarity_index = 2;
                }
                else if(rarity < Solleren.Griffon.Network.RARITY.SR)
                {
                    //	SR
                    rarity_index = 3;
                }
                else if(rarity < Solleren.Griffon.Network.RARITY.SSR)
                {
                    //	SSR
                    rarity_index = 4;
                }
                else
                {
                    //	UR以上
                    rarity_index = 5;
                }
            }
            else if(item.StackItem != null)
            {

                //	アイテムアイコンを差し替え
                itemIcons[0].SetStackItemMasterID(item.StackItem.Code);
            }

            count--;

            // After a touch no further clips start and the waits return at once, so the remaining
            // items are skipped; the finish loop below still plays.
            if(isTouch == false)
            {
                //	レアリティ毎の演出
                PlayAnim(StartIndex + rarity_index);
            }
            yield return StartCoroutine(WaitAnimation());

            if(isTouch == false)
            {
                PlayAnim(DrawIndex + rarity_index);
            }
            yield return StartCoroutine(WaitAnimation());
        }

        //	ループ演出
        PlayAnim(FinishLoopIndex);

        // 獲得報酬を表示
        if(item_count > 1 || result.IsFreeLot == true)
        {
            //	まとめて獲得
            UIGachaResult wnd = null;
            // Several items or a free draw use the combined result window, exactly one item uses
            // the item detail window, and zero items without a free draw open no window.
            WindowManager.PerformedToCreateAndWindow<UIGachaResult>(delegate (UIGachaResult window) {
                wnd = window;

                // データ設定
                wnd.ResultInfo = result;

                // window起動
                wnd.Open();

                EventTriggerExtensions.Event_Gacha_Enter_Gacha_Result(new EventTrigger());

            }, Window.WindowIndex.GachaResult);

            // ウィンドウが生成されて閉じられるまで待機
            while(wnd == null || wnd.IsOpen() == true)
            {
                // wnd stays null until the window manager runs the creation callback, so this
                // polls every 0.2 seconds until the window exists and has closed.
                yield return new WaitForSeconds(0.2f);
            }

        }
        else if(item_count == 1)
        {
            //	単体獲得
            UIItemDetail wnd = null;
            WindowManager.PerformedToCreateAndWindow<UIItemDetail>(delegate (UIItemDetail window) {
                wnd = window;

                // windowに演出の情報を渡す
                var item = sort_list[0];


                if(item.EquipItem != null)
                {
                    wnd.Open(item.EquipItem);
                }
                else if(item.StackItem != null)
                {
                    wnd.Open(item.StackItem);
                }

                EventTriggerExtensions.Event_Gacha_Enter_Gacha_Result(new EventTrigger());

            }, Window.WindowIndex.ItemDetail);

            // ウィンドウが生成されて閉じられるまで待機
            while(wnd == null || wnd.IsOpen() == true)
            {
                yield return new WaitForSeconds(0.2f);
            }
        }

        // The exit event fires whether or not a result window was opened.
        EventTriggerExtensions.Event_Gacha_Exit_Gacha_Result(new EventTrigger());
        yield return new WaitForSeconds(0.2f);


        // Parts move to the standby transition, then ProductionFinish clears IsPlay and fires
        // OnFinish before the result is disposed.
        PlayAnim(ToStandbyIndex);

        ProductionFinish();

        result.Dispose();

        // Standby is replayed only after all parts have finished the transition clip.
        while(IsPlayingAnimation())
        {
            yield return null;
        }

        PlayAnim(StandbyIndex);
    }

    // 終了処理
    private void ProductionFinish()
    {
        IsPlay = false;

        if(OnFinish != null)
        {
            OnFinish(this);
            OnFinish = null;
        }
    }

    private void Update()
    {
    }
}
