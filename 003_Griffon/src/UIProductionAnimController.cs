/*
 * Plays one clip chosen by index on an Animation component and tracks the clip's end itself. Play
 * formats baseClipNamePath with the index, starts the matching clip and records its state and
 * length. Each Update predicts from the state's time, its speed and the frame delta whether the
 * clip ends this frame, then clears IsPlay and fires OnAnimFinish once.
 */
using System;
using UnityEngine;

[AddComponentMenu("Griffon/UI/Production/ProductionAnimController")]
public class UIProductionAnimController : GriffonBehaviour
{
    [SerializeField]
    private Animation anim;                         // アニメーションコンポーネント
    [SerializeField]
    private string baseClipNamePath = string.Empty; // アニメーションクリップ名のベースパス

    /// <summary>
    /// Length of the current clip, compared with the state's time to detect the end.
    /// </summary>
    private float animEndTime = 1.0f;               // アニメーションクリップの再生時間
    private AnimationState animState = null;        // アニメーションステート

    public event Action<UIProductionAnimController> OnAnimFinish;      // アニメーション再生終了


    public bool IsPlay
    {
        get;
        private set;
    }

    /// <summary>
    /// アニメーション再生
    /// ベースとなるアニメーションクリップ名がリソースパス形式で指定されていた場合
    /// 第２引数のインデックスを元にアニメーションクリップ名を生成して再生する
    /// （ベースクリップ名"UI_Produc/Normal_PlayAnim/{0}"）
    /// </summary>
    /// <param name="index">再生インデックス</param>
    public void Play(int index)
    {
        if(anim == null)
        {
            return;
        }

        string animPath = string.Format(baseClipNamePath, index);
        // An index with no matching clip leaves the current state and IsPlay untouched.
        AnimationClip animClip = anim.GetClip(animPath);

        if (animClip != null)
        {
            anim.Play(animPath);
            animState = GetAnimationState(animPath);
            animEndTime = animState != null ? animState.length : 0;

            IsPlay = true;
        }
    }

    /// <summary>
    /// アニメーション停止
    /// </summary>
    public void Stop()
    {
        if(animState != null)
        {
            // Jumping to the end lets the next update detect the finish, as long as IsPlay is
            // still set.
            animState.time = animEndTime;
        }

        // A part that has already finished drops its state right away.
        if (IsPlay == false)
        {
            animState = null;
        }
    }

    /// <summary>
    /// 更新処理
    /// </summary>
    private void Update()
    {
        // アニメーション更新
        UpdateProduction();
    }

    /// <summary>
    /// アニメーション更新
    /// </summary>
    protected virtual void UpdateProduction()
    {
        if (IsPlay == false)
        {
            return; 
        }

        if(animState != null)
        {
            float delta = Time.deltaTime;

            //	停止中
            if(delta == 0.0f)
            {
                // A zero frame delta, such as a paused time scale, counts as still playing.
                return;
            }

            float addTime = animState.speed * delta;

            bool isFinish = false;
            // E.g. length 1.0, time 0.98, speed 1 and delta 0.033 sum to 1.013, so the finish runs
            // one frame before the clip reaches its end.
            if(animEndTime < (animState.time + addTime))
            {
                isFinish = true;
                //	終了処理
                ProductionAnimFinish();
            }

            // A looping clip keeps its state for further playback, but IsPlay is already false, so
            // later updates return early.
            if(isFinish && animState.clip.wrapMode != WrapMode.Loop)
            {
                animState = null;
            }
        }
    }

    /// <summary>
    /// アニメーション終了処理
    /// </summary>
    private void ProductionAnimFinish()
    {
        IsPlay = false;

        if(OnAnimFinish != null)
        {
            OnAnimFinish(this);
            // Handlers are cleared after one call, so each play needs a new subscription.
            OnAnimFinish = null;
        }
    }

    /// <summary>
    /// クリップ名のアニメーションステートを取得
    /// </summary>
    /// <param name="name">アニメーションクリップ名</param>
    /// <returns>アニメーションステート</returns>
    protected AnimationState GetAnimationState(string name)
    {
        if (anim != null)
        {
            foreach (AnimationState state in anim)
            {
                // A state matches by its own name or by its clip's name.
                if (state.name.CompareTo(name) == 0 || state.clip.name.CompareTo(name) == 0)
                {
                    return state;
                }
            }
        }
        return null;
    }
}
