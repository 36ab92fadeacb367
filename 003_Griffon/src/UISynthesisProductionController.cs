/*
 * Plays the awakening, prefix and crystal synthesis sequences, which share the same steps over
 * four animation parts driven with the same clip index. Each public entry stores the result type,
 * resets state through PlayProductionCommon, fills the item icons from the used items and starts a
 * coroutine. That coroutine plays the standby, ready and during clips, then a result effect with
 * the finish loop, waits timeToResult seconds and fires OnFinish. A touch makes the waits return
 * early and skips clips not yet started, but the result effect and the finish loop still play. The
 * result effect stays until Hide(true) removes it.
 */
using GriffonData;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class UISynthesisProductionController : UIProductionController
{
    [SerializeField]
    private UIProductionAnimController bgAnimation;                 // 合成演出オブジェクトのアニメーションコンポーネント
    [SerializeField]
    private UIProductionAnimController cameraAnimation;             // カメラアニメーションコンポーネント
    [SerializeField]
    private UIProductionAnimController effectAnimation;             // エフェクトアニメーションコンポーネント
    [SerializeField]
    private UIProductionAnimController itemAnimation;               // アイテムアニメーションコンポーネント
    [SerializeField]
    private UISwapProductionItemIcon[] itemIcons;                   // アイテムアイコン
    /// <summary>
    /// Seconds between the result effect starting and OnFinish.
    /// </summary>
    [SerializeField]
    private float timeToResult = 1.5f;                              // 結果反映までの時間

    /// <summary>
    /// Invoked once by ProductionFinish and then cleared, so each production needs a new
    /// subscription.
    /// </summary>
    public event Action<UISynthesisProductionController> OnFinish;  // 合成演出完了コールバック

    /// <summary>
    /// Set from the effect load callback, so it stays null until the effect has been created.
    /// </summary>
    private GameObject resultEffect;                                // 結果エフェクト
    /// <summary>
    /// Owner passed to each result effect's load notification; it is disposed together with this
    /// component.
    /// </summary>
    private EffectOwner effectOwner = new EffectOwner();

    private Synthesis.ResultSuccess resultType;                     // 合成成功結果判定

    /// <summary>
    /// Indexes formatted into each part's clip name, in playing order.
    /// </summary>
    private const int StandbyIndex = 1;
    private const int ReadyIndex = 2;
    private const int DuringIndex = 3;
    private const int FinishLoopIndex = 4;

    private void OnDestroy()
    {
        effectOwner.Dispose();
    }

    public override void Hide(bool hide)
    {
        base.Hide(hide);

        // Hiding removes the result effect, which no longer destroys itself.
        if(hide)
        {
            DeleteResultEffect();
        }
    }

    /// <summary>
    /// 覚醒演出開始
    /// </summary>
    /// <param name="item_list">覚醒に使用したリスト</param>
    /// <param name="result_type">覚醒の成否</param>
    public void PlayBuildupProduction(List<EquipmentItem> item_list, Synthesis.ResultSuccess result_type)
    {
        // The result type is stored before the coroutine starts, because PlayResultEffect reads it
        // only at the end.
        resultType = result_type;

        //	共通演出処理
        PlayProductionCommon();

        SetupItemIcon(item_list);

        StartCoroutine(BuildupProduction());
    }

    // 覚醒演出
    private IEnumerator BuildupProduction()
    {
        //	準備演出
        PlayAnim(StandbyIndex);
        // The next step waits until the standby clip ends or a touch arrives.
        yield return StartCoroutine(WaitAnimation());

        //	overloop
        if(isTouch == false)
        {
            // After a touch this clip is not started and the following wait returns at once.
            PlayAnim(ReadyIndex);
        }
        yield return StartCoroutine(WaitAnimation());

        //	開始
        if(isTouch == false)
        {
            PlayAnim(DuringIndex);
        }
        yield return StartCoroutine(WaitAnimation());

        //	結果放出
        PlayResultEffect();
        // The result effect and the finish loop play whether or not the earlier clips were
        // skipped.
        PlayAnim(FinishLoopIndex);

        //	結果反映時間
        yield return new WaitForSeconds(timeToResult);

        // OnFinish fires only after timeToResult seconds, e.g. 1.5 seconds after the result effect
        // was requested with the default value.
        ProductionFinish();
    }

    /// <summary>
    /// プレフィックス演出開始
    /// </summary>
    /// <param name="item_list">合成に使用したリスト</param>
    /// <param name="result_type">合成の成否</param>
    public void PlayPrefixProduction(List<EquipmentItem> item_list, Synthesis.ResultSuccess result_type)
    {
        resultType = result_type;

        //	共通演出処理
        PlayProductionCommon();

        SetupItemIcon(item_list);

        StartCoroutine(PrefixProduction());
    }

    // プレフィックス演出
    private IEnumerator PrefixProduction()
    {
        //	準備演出
        PlayAnim(StandbyIndex);
        yield return StartCoroutine(WaitAnimation());

        //	overloop
        if(isTouch == false)
        {
            PlayAnim(ReadyIndex);
        }
        yield return StartCoroutine(WaitAnimation());

        //	開始
        if(isTouch == false)
        {
            PlayAnim(DuringIndex);
        }
        yield return StartCoroutine(WaitAnimation());

        //	結果放出
        PlayResultEffect();
        PlayAnim(FinishLoopIndex);

        //	結果反映時間
        yield return new WaitForSeconds(timeToResult);

        ProductionFinish();
    }

    /// <summary>
    /// クリスタル演出開始
    /// </summary>
    /// <param name="item_list">合成に使用したリスト</param>
    /// <param name="result_type">合成の成否</param>
    public void PlayCrystalProduction(List<EquipmentItem> item_list, Synthesis.ResultSuccess result_type)
    {
        resultType = result_type;

        //	共通演出処理
        PlayProductionCommon();

        SetupItemIcon(item_list);

        StartCoroutine(CrystalProduction());
    }

    // クリスタル演出
    private IEnumerator CrystalProduction()
    {
        //	準備演出
        PlayAnim(StandbyIndex);
        yield return StartCoroutine(WaitAnimation());

        //	overloop
        if(isTouch == false)
        {
            PlayAnim(ReadyIndex);
        }
        yield return StartCoroutine(WaitAnimation());

        //	開始
        if(isTouch == false)
        {
            PlayAnim(DuringIndex);
        }
        yield return StartCoroutine(WaitAnimation());

        //	結果放出
        PlayResultEffect();
        PlayAnim(FinishLoopIndex);

        //	結果反映時間
        yield return new WaitForSeconds(timeToResult);

        ProductionFinish();
    }

    /// <summary>
    /// 合成の結果から結果エフェクトの再生を行うエフェクトID付きの再生処理を呼び出し
    /// </summary>
    private void PlayResultEffect()
    {
        // Each of the four result types maps to one effect id; any other value leaves 0.
        int effectId = 0;
        switch(resultType)
        {
            case Synthesis.ResultSuccess.Normal:
                effectId = 60001013;
                break;
            case Synthesis.ResultSuccess.Great:
                effectId = 60001012;
                break;
            case Synthesis.ResultSuccess.Perfect:
                effectId = 60001011;
                break;
            case Synthesis.ResultSuccess.Failure:
                effectId = 60001014;
                break;
        }

        // エフェクトの表示を行う
        EffectRootController effectRoot = EffectRootController.FindEffectRoot();
        EffectLoadNotification notification = new EffectLoadNotification(effectOwner);
        notification.OnResultController = delegate(EffectController controller)
        {
            // The controller's object is kept so DeleteResultEffect can destroy it later.
            resultEffect = controller != null ? controller.gameObject : null;

            // エフェクトオブジェクトの座標を修正
            WindowManager win = WindowManager.GetInstance();
            // The effect is reparented under the WindowManager object and placed at its local
            // origin.
            resultEffect.transform.parent = win.gameObject.transform;
            resultEffect.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

            // エフェクトの寿命処理を外して手動で消せるようにする
            controller.isSelfDestruct = false;
        };
        // Creation reports back through the notification above, so resultEffect is filled in later
        // by that callback.
        effectRoot.CreateEffectToController(effectId, false, Vector3.zero, notification);
    }

    private void DeleteResultEffect()
    {
        if(resultEffect != null)
        {
            // Clearing the field keeps a later Hide(true) from destroying the same object again.
            GameObject.Destroy(resultEffect);
            resultEffect = null;
        }
    }

    // アイテムリストをセットする
    private void SetupItemIcon(List<EquipmentItem> item_list)
    {
        // Icons and items pair by position; e.g. three icons and two items set icons 0 and 1 and
        // clear icon 2 with null, and items beyond the icon count are not shown.
        int index = 0;

        int count = item_list.Count;

        foreach(UISwapProductionItemIcon icon in itemIcons)
        {
            if(index < count)
            {
                icon.SetItem(item_list[index]);
            }
            else
            {
                icon.SetItem(null);
            }

            index++;
        }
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

    // アニメーション再生中かを判定
    protected override bool IsPlayingAnimation()
    {
        // 演出用オブジェクト
        if(bgAnimation.IsPlay)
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

    // 全アニメーション再生
    protected override void PlayAnim(int index)
    {
        // Each part that is not assigned is skipped; the others get the same clip index.
        if(bgAnimation != null)
        {
            bgAnimation.Play(index);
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

    private void Update()
    {
    }
}
