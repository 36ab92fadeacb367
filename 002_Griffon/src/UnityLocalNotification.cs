using UnityEngine;

/// <summary>
/// 本地推送扩展
/// </summary>
public class UnityLocalNotification : ILocalNotification
{
    /// <summary>
    /// 添加本地推送事件
    /// </summary>
    /// <param name="fireSecond">秒</param>
    public void Schedule(int notifyId, int fireSecond, string message)
    {
    }

    /// <summary>
    /// 清除全部本地推送
    /// </summary>
    public void CancelAllNotifications()
    {
    }

    /// <summary>
    /// 清除单个推送
    /// </summary>
    public void CancelNotification(int notifyId)
    {
    }

    /// <summary>
    /// Empty body, like the other members, so a call has no effect and returns at once.
    /// </summary>
    public void ClearLocalNotifications()
    {
    }
}
