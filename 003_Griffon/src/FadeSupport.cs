/*
 * Holds the fade-in and fade-out animation clips set in the Inspector and hands out their names,
 * for playback through the Animation component this object is required to carry.
 */
using UnityEngine;

/// <summary>
/// フェードインフェードアウト用の再生クリップを取得する
/// </summary>
[RequireComponent(typeof(Animation))]
public class FadeSupport : GriffonBehaviour
{
    //----------------------------
    // フィールド変数
    //----------------------------
    [SerializeField]
    private AnimationClip _fadeInAnim;//!< フェードインで再生するクリップ
    [SerializeField]
    private AnimationClip _fadeOutAnim;//!< フェードアウトで再生するクリップ

    /// <summary>
    /// フェードインで再生するクリップ名を取得
    /// </summary>
    public string GetFadeInClipName()
    {
        // Returns null instead of throwing when no clip is assigned.
        return _fadeInAnim != null ? _fadeInAnim.name : null;
    }

    /// <summary>
    /// フェードアウトで再生するクリップ名を取得
    /// </summary>
    public string GetFadeOutClipName()
    {
        return _fadeOutAnim != null ? _fadeOutAnim.name : null;
    }

}//class FadeSupport
