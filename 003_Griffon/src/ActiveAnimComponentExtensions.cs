/// <summary>
/// CameraPathBezierAnimatorの拡張メソッド
/// </summary>
public static class ActiveAnimComponentExtensions
{
    /// <summary>
    /// 再生完了しているかを取得します
    /// ※ xMode.Only（片道のみ）以外は常に再生中になるので false になります
    /// </summary>
    public static bool IsPlayDone( this CameraPathBezierAnimator anim )
    {
        // Every mode other than Only reports not done, so IsPlayDone stays false for them.
        if( anim.mode != CameraPathBezierAnimator.modes.Only )
        {
            return false;
        }
        return ( anim.percentage >= 1.0f ); 
    }


    /// <summary>
    /// 一時停止しているかを取得します
    /// </summary>
    public static bool IsPause( this CameraPathBezierAnimator anim )
    {
        // An animator stopped before reaching the end counts as paused. One stopped at the end
        // does not.
        return ( anim.isPlaying == false && anim.percentage < 1.0f );
    }


}
