/*
 * Plays a configured sequence of animations on up to three animation controllers and reports when
 * it is done. PlayProduction checks that playIndexs is not empty, calls the inherited
 * PlayProductionCommon, then starts a coroutine. For each index the coroutine plays it on all
 * controllers and waits through the inherited WaitAnimation before going on. At the end it may
 * start a loop animation and raises OnFinish once.
 */
using Solleren.Griffon.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 汎用演出
/// </summary>
[AddComponentMenu("Griffon/UI/Production/CommonProductionController")]
public class UICommonProductionController : UIProductionController
{
    /// <summary>
    /// 演出終了
    /// </summary>
    public event Action<UICommonProductionController> OnFinish;

    /// <summary>
    /// オブジェクト演出
    /// </summary>
    [SerializeField]
    private UIProductionAnimController objAnimation;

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
    /// Animationのプレイするindex
    /// </summary>
    [SerializeField]
    private int[] playIndexs;

    /// <summary>
    /// 終了後Loopするindex
    /// </summary>
    [SerializeField]
    private int finishLoopIndex;

    /// <summary>
    /// Animationを再生
    /// </summary>
    protected override void PlayAnim(int index)
    {
        // The same index goes to every assigned controller, so each clip set must use matching
        // index numbers; an unassigned controller is skipped.
        if (objAnimation != null) objAnimation.Play(index);
        if (cameraAnimation != null) cameraAnimation.Play(index);
        if (effectAnimation != null) effectAnimation.Play(index);
    }

    /// <summary>
    /// Animation再生中かどうか
    /// </summary>
    protected override bool IsPlayingAnimation()
    {
        // Returns true while any assigned controller is still playing, so a wait lasts until the
        // slowest one ends.
        if (objAnimation != null)
        {
            if (objAnimation.IsPlay) return true;
        }

        if (cameraAnimation != null)
        {
            if (cameraAnimation.IsPlay) return true;
        }

        if (effectAnimation != null)
        {
            if (effectAnimation.IsPlay) return true;
        }

        return false;
    }

    public void NotifyProductionSkip()
    {
        // Only raises the inherited isTouch flag; nothing in this class reads it directly.
        isTouch = true;
    }

    /// <summary>
    /// 演出を再生
    /// </summary>
    public void PlayProduction()
    {
        if (playIndexs == null || playIndexs.Length == 0)
        {
            Logger.Warning("UICommonProductionController : no play indexs");
            return;
        }

        PlayProductionCommon();
        StartCoroutine(Production());
    }

    /// <summary>
    /// 演出を再生する
    /// </summary>
    private IEnumerator Production()
    {
        IsPlay = true;
        foreach (int index in playIndexs)
        {
            PlayAnim(index);
            yield return StartCoroutine(WaitAnimation());
        }

        // A finishLoopIndex of 0 means no loop animation. Otherwise the loop starts just before
        // OnFinish fires, so it keeps running after the callback.
        if (finishLoopIndex != 0) PlayAnim(finishLoopIndex);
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
            // Handlers are cleared after one call, so callers must subscribe again before each
            // PlayProduction.
            OnFinish = null;
        }
    }

    private void Update()
    {
    }
}
