/*
 * Repeats a configured sequence of clip indexes on every listed animation part for as long as
 * IsPlay stays true, and can start itself whenever the component is enabled. Each index waits
 * until all parts finish, or a touch arrives, before the next one is played, and after the last
 * index the sequence starts over.
 */
using Griffon.Models;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ループ演出を行うコンポーネント
/// </summary>
[AddComponentMenu("Griffon/UI/Production/LoopProductionController")]
public class UILoopProductionController : UIProductionController
{
    [SerializeField]
    private List<UIProductionAnimController> animationList;     // 演出用アニメーション
    [SerializeField]
    private int[] playIndexs;                                   // アニメーション指定用インデックスリスト
    [SerializeField]
    private bool autoPlay;                                      // 起動時に演出開始を行うかどうか

    /// <summary>
    /// Last index passed to PlayAnim; Production resets it to 0 when it starts.
    /// </summary>
    private int playindex;

    /// <summary>
    /// 有効時
    /// </summary>
    private void OnEnable()
    {
        // With autoPlay set, the loop restarts every time the object becomes active.
        if(autoPlay)
        {
            PlayProduction();
        }
    }

    /// <summary>
    /// 無効時
    /// </summary>
    private void OnDisable()
    {
        // Clearing IsPlay ends the while loop in Production.
        IsPlay = false;
    }

    /// <summary>
    /// アニメーション再生
    /// </summary>
    /// <param name="index">再生インデックス</param>
    protected override void PlayAnim(int index)
    {
        for(int animIndex = 0, animCount = animationList.Count; animIndex < animCount; animIndex++)
        {
            animationList[animIndex].Play(index);
        }

        playindex = index;
    }

    /// <summary>
    /// 再生中かどうか
    /// </summary>
    /// <returns>いずれかのアニメーションが再生中ならtrue</returns>
    protected override bool IsPlayingAnimation()
    {

        for(int animIndex = 0, animCount = animationList.Count; animIndex < animCount; animIndex++)
        {
            if(animationList[animIndex].IsPlay)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// ループ演出開始
    /// </summary>
    public void PlayProduction()
    {
        //	再生インデックスチェック
        if(playIndexs == null || playIndexs.Length == 0)
        {
            // With no indexes the loop below would never yield, so playback is refused.
            Logger.Warning("UICommonProductionController : no play indexs");
            return;
        }

        //	共通演出処理
        PlayProductionCommon();

        StartCoroutine(Production());
    }

    /// <summary>
    /// ループ演出
    /// </summary>
    private IEnumerator Production()
    {
        IsPlay = true;

        playindex = 0;

        while(IsPlay == true)
        {
            foreach(int index in playIndexs)
            {
                // An index equal to the one just played waits one frame before it is played again;
                // e.g. indexes {5, 5} get a frame between the two plays, and a first index of 0
                // waits a frame after the reset.
                if(playindex == index)
                {
                    yield return null;
                }

                //	演出再生
                PlayAnim(index);
                yield return StartCoroutine(WaitAnimation());
            }
        }
    }


    private void Update()
    {
    }
}
