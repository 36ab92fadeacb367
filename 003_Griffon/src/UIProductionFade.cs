/*
 * Covers and uncovers the screen through a window: a fade out opens the window and a fade in
 * closes it. The static FadeOut and FadeIn get the ProductionFade window from WindowManager and
 * forward the request. The instance methods run the callback at once when the window is already in
 * the requested state. Otherwise they store the callback and start the open or close, so that
 * Opened or Closed invokes it once and clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// フェードアウト、フェードインを行うクラス
/// </summary>
public class UIProductionFade : WindowBase
{
    /// <summary>
    /// Pending callbacks for a running open or close, each cleared after its one call.
    /// </summary>
    public Action<UIProductionFade> OnFadeOut;       // フェードアウト完了コールバック
    public Action<UIProductionFade> OnFadeIn;        // フェードイン完了コールバック

    /// <summary>
    /// フェードアウト
    /// 表示中であればすぐに実行
    /// 閉じている最中であれば表示完了後に実行
    /// </summary>
    /// <param name="action">開始完了時コールバッック</param>
    public static void FadeOut(Action<UIProductionFade> action)
    {
        // ウィンドウオブジェクトをインスタンス化して実行して下さい
        WindowManager.PerformedToCreateAndWindow<UIProductionFade>(delegate (UIProductionFade window) {

            window._FadeOut(delegate (UIProductionFade fade) {
                action(fade);
            });

        }, Window.WindowIndex.ProductionFade);
    }

    /// <summary>
    /// フェードイン
    /// 表示中であれば表示完了後に実行
    /// 閉じている最中であればすぐに実行
    /// </summary>
    /// <param name="action">開始完了時コールバッック</param>
    public static void FadeIn(Action<UIProductionFade> action)
    {
        // ウィンドウオブジェクトをインスタンス化して実行して下さい
        WindowManager.PerformedToCreateAndWindow<UIProductionFade>(delegate (UIProductionFade window) {

            window._FadeIn(delegate (UIProductionFade fade) {
                action(fade);
            });

        }, Window.WindowIndex.ProductionFade);
    }

    /// <summary>
    /// フェードアウト
    /// 表示中であればすぐに実行
    /// 閉じている最中であれば表示完了後に実行
    /// </summary>
    /// <param name="action">開始完了時コールバッック</param>
    public void _FadeOut(Action<UIProductionFade> action)
    {
        // フェードアウト状態になっていない場合
        if(IsOpen() == true && isDuringCloseAnimation == false)
        {
            // Already open and not closing means the screen is covered, so the callback runs now
            // and any stored one is dropped.
            OnFadeOut = null;
            action(this);
        }
        else
        {
            // A new request replaces any callback still waiting on an earlier open.
            OnFadeOut = action;
            Open();
        }
    }

    /// <summary>
    /// フェードイン
    /// 表示中であれば表示完了後に実行
    /// 閉じている最中であればすぐに実行
    /// </summary>
    /// <param name="action">開始完了時コールバッック</param>
    public void _FadeIn(Action<UIProductionFade> action)
    {
        // フェードアウト状態になっていない場合
        if(IsOpen() == false && isDuringOpenAnimation == false)
        {
            // Already closed and not opening means the screen is uncovered, so the callback runs
            // now.
            OnFadeIn = null;
            action(this);
        }
        else
        {
            OnFadeIn = action;
            Close();
        }
    }

    /// <summary>
    /// 次のフレームで処理を行う
    /// </summary>
    public void RequestAction(Action action)
    {
        // Defers the action by one frame through a coroutine on this window.
        StartCoroutine(_RequestAction(action));
    }

    private IEnumerator _RequestAction(Action action)
    {
        yield return null;

        action();
    }

    /// <summary>
    /// ウィンドウを開いた後
    /// </summary>
    protected override void Opened()
    {
        base.Opened();

        // The base handling runs first, so the window has finished opening when the callback
        // fires.
        NotifyFadeOut();
    }

    /// <summary>
    /// フェードアウト完了コールバック呼び出し
    /// </summary>
    private void NotifyFadeOut()
    {
        if(OnFadeOut != null)
        {
            OnFadeOut(this);
            OnFadeOut = null;
        }
    }

    /// <summary>
    /// ウィンドウを閉じた後
    /// </summary>
    protected override void Closed()
    {
        base.Closed();

        NotifyFadeIn();
    }

    /// <summary>
    /// フェードイン完了コールバック
    /// </summary>
    private void NotifyFadeIn()
    {
        if(OnFadeIn != null)
        {
            OnFadeIn(this);
            OnFadeIn = null;
        }
    }

    /// <summary>
    /// ウィンドウが破棄された
    /// </summary>
    private void OnDestroy()
    {
        // Dropping the callbacks releases whatever they capture once the window is gone.
        OnFadeIn = null;
        OnFadeOut = null;
    }
}
