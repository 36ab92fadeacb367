/*
 * Base for production sequences: subclasses supply PlayAnim and IsPlayingAnimation over their
 * animation parts, and their coroutines chain steps with WaitAnimation, WaitAnimationOnly and
 * WaitTouch. A touch sets isTouch, which lets WaitAnimation stop waiting early.
 * PlayProductionCommon must run before each production to reset that flag and IsPlay and to
 * activate the object.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 演出を操作するクラス
/// </summary>
public abstract class UIProductionController : GriffonBehaviour
{
    protected bool isTouch = false;       // タッチされたか

    // 再生中かどうかを判定
    protected abstract bool IsPlayingAnimation();
    // アニメーション再生
    protected abstract void PlayAnim(int index);

    public bool IsPlay
    {
        get;
        protected set;
    }

    /// <summary>
    /// 演出用オブジェクトの表示/非表示を設定
    /// </summary>
    /// <param name="hide">非表示</param>
    public virtual void Hide(bool hide)
    {
        gameObject.SetActive(!hide);
    }

    /// <summary>
    /// 演出共通処理
    /// </summary>
    protected void PlayProductionCommon()
    {
        IsPlay = false;
        isTouch = false;

        // The object is shown before subclasses call StartCoroutine, which Unity does not allow on
        // an inactive object.
        Hide(false);
    }

    // アニメーション終了まで待機（タッチされたら中断）
    protected IEnumerator WaitAnimation()
    {
        while(IsPlayingAnimation() == true)
        {
            if(isTouch == true)
            {
                yield break;
            }
            yield return null;
        }
    }

    // アニメーション終了まで待機
    protected IEnumerator WaitAnimationOnly()
    {
        while(IsPlayingAnimation() == true)
        {
            yield return null;
        }
    }

    // タッチされるまで待機
    protected IEnumerator WaitTouch()
    {
        while(isTouch == false)
        {
            yield return null;
        }
    }

    // タッチされた
    private void OnTouch(GameObject gameObject)
    {
        // The touch stays recorded until the next PlayProductionCommon.
        isTouch = true;
    }

    /// <summary>
    /// 演出用オブジェクトの親を取得
    /// </summary>
    public static GameObject GetProductionParent()
    {
        GameMainObject gameMainObject = GameMainObject.GetInstance();

        return gameMainObject.gameObject;
    }

    public void DeleteProduction()
    {
        DeleteThisObject();
    }
}
