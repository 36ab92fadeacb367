using UnityEngine;

/// <summary>
/// 유니티 지원 푸쉬
/// </summary>
public class UnityPushNotification : IPushNotification
{
    /// <summary>
    /// Every member does nothing, so calls through this implementation have no effect.
    /// </summary>
    public void Register() { }
    public void Unregister() { }
    public void Clear() { }
}
