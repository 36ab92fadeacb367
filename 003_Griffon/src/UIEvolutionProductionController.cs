/*
 * Runs an evolution animation on four animation controllers after filling a row of item icons with
 * the items involved. PlayEvolutionProduction calls the inherited PlayProductionCommon, assigns
 * the icons and starts EvolutionProduction. That coroutine plays a first clip, a skippable second
 * group, a third group that is not checked against isTouch, and a loop clip. It then waits
 * timeToResult seconds and raises OnFinish once. PlayAnim and IsPlayingAnimation pass each call to
 * every assigned controller.
 */
using Solleren.Griffon.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using GriffonData;
using UnityEngine;

public class UIEvolutionProductionController : UIProductionController
{
    /// <summary>
    /// 演出終了
    /// </summary>
    public event Action<UIEvolutionProductionController> OnFinish;

    /// <summary>
    /// 背景演出
    /// </summary>
    [SerializeField]
    private UIProductionAnimController bgAnimation;

    /// <summary>
    /// カメラ演出
    /// </summary>
    [SerializeField]
    private UIProductionAnimController cameraAnimation;

    /// <summary>
    /// エフェクト演出
    /// </summary>
    [SerializeField]
    private UIProductionAnimController effectAnimation;

    /// <summary>
    /// アイテム演出
    /// </summary>
    [SerializeField]
    private UIProductionAnimController itemAnimation;

    /// <summary>
    /// 素材アイテムアイコン
    /// </summary>
    [SerializeField]
    private UISwapProductionItemIcon[] itemIcons;

    /// <summary>
    /// 最初にプレイするAnimationの番号
    /// </summary>
    [SerializeField]
    private int firstIndex = 1;

    /// <summary>
    /// 二番目にプレイするAnimationの番号
    /// </summary>
    [SerializeField]
    private List<int> secondIndexes = new List<int>();

    /// <summary>
    /// 三番目にプレイするAnimationの番号
    /// </summary>
    [SerializeField]
    private List<int> thirdIndexes = new List<int>();

    /// <summary>
    /// 演出終了後のLoopAnimationの番号
    /// </summary>
    [SerializeField]
    private int finishLoopIndex = 2;

    /// <summary>
    /// Seconds to wait after the finish loop clip starts before OnFinish is raised.
    /// </summary>
    [SerializeField]
    private float timeToResult = 1.5f;

    /// <summary>
    /// 演出を再生
    /// </summary>
    public void PlayEvolutionProduction(List<EquipmentItem> equip_items, List<StackItem> material_stack_items)
    {
        PlayProductionCommon();

        int index = 0;
        int max = itemIcons.Length;

        // Icons are filled in order, equipment first and then stacked materials, up to
        // itemIcons.Length. With 4 icons, 3 equipment items and 2 materials, slots 0-2 get
        // equipment, slot 3 gets the first material and the second material is dropped.
        foreach (var item in equip_items)
        {
            if (max <= index)
            {
                break;
            }

            itemIcons[index++].SetItem(item);
        }

        foreach (var item in material_stack_items)
        {
            if (max <= index)
            {
                break;
            }

            itemIcons[index++].SetStackItem(item);
        }

        // Leftover slots are given SetItem(null); with 4 icons and 1 item, slots 1-3 get it.
        while (index < max)
        {
            itemIcons[index++].SetItem(null);
        }

        StartCoroutine(EvolutionProduction());
    }

    /// <summary>
    /// 進化演出を再生する
    /// </summary>
    private IEnumerator EvolutionProduction()
    {
        Debug.Log("Play");

        PlayAnim(firstIndex);
        yield return StartCoroutine(WaitAnimationOnly());
        // isTouch is reset after the first clip, so a touch during it does not skip the second
        // group.
        isTouch = false;
        foreach (int index in secondIndexes)
        {
            // Once isTouch is true, the remaining second indexes are passed over without playing,
            // though the loop still runs to its end.
            if (!isTouch)
            {
                PlayAnim(index);
                yield return StartCoroutine(WaitAnimation());
            }
        }
        // The third group is not checked against isTouch, and each of its clips is waited on with
        // WaitAnimationOnly.
        foreach (int index in thirdIndexes)
        {
            PlayAnim(index);
            yield return StartCoroutine(WaitAnimationOnly());
        }
        Debug.Log("Play_Loop");
        PlayAnim(finishLoopIndex);
        yield return new WaitForSeconds(timeToResult);
        Debug.Log("Finish");
        ProductionFinish();
    }

    /// <summary>
    /// 演出終了
    /// </summary>
    private void ProductionFinish()
    {
        IsPlay = false;
        if (OnFinish != null)
        {
            OnFinish(this);
            // Clearing the handlers makes OnFinish fire once per subscription.
            OnFinish = null;
        }
    }

    /// <summary>
    /// Animation再生中かどうか
    /// </summary>
    protected override bool IsPlayingAnimation()
    {
        // True while any assigned controller is playing; unassigned controllers are ignored.
        if (bgAnimation != null && bgAnimation.IsPlay) return true;
        if (cameraAnimation != null && cameraAnimation.IsPlay) return true;
        if (effectAnimation != null && effectAnimation.IsPlay) return true;
        if (itemAnimation != null && itemAnimation.IsPlay) return true;
        return false;
    }

    /// <summary>
    /// Animationを再生
    /// </summary>
    protected override void PlayAnim(int index)
    {
        if (bgAnimation != null) bgAnimation.Play(index);
        if (cameraAnimation != null) cameraAnimation.Play(index);
        if (effectAnimation != null) effectAnimation.Play(index);
        if (itemAnimation != null) itemAnimation.Play(index);
    }

    private void Update()
    {
    }
}
