using UnityEngine;
using System;

/// <summary>
/// 푸쉬 수신을 위한 클래스
/// </summary>
public class PushNotificationListener : MonoBehaviour
{
    /// <summary>
    /// 인증 핸들러
    /// </summary>
    public event Action<string> OnRegistered;

    /// <summary>
    /// 인증 해제 핸들러
    /// </summary>
    public event Action<string> OnUnregistered;

    /// <summary>
    /// 수신 핸들러
    /// </summary>
    public event Action<string, string> OnNotification;

    /// <summary>
    /// 푸쉬 객체
    /// </summary>
    public IPushNotification PushNotification
    {
        get;
        private set;
    }

    void Awake()
    {
        // Empty handlers keep each event non-null, so the direct invocations below never throw
        // when nothing has subscribed.
        OnRegistered += (i) => { };
        OnUnregistered += (i) => { };
        OnNotification += (t, m) => { };
        PushNotification = PushNotificationFactory.Create();
    }

    /// <summary>
    /// 인증, 핸들러 호출
    /// </summary>
    void OnHandleRegistration(string registrationId)
    {
        OnRegistered(registrationId);
    }

    /// <summary>
    /// 인증 해제, 핸들러 호출
    /// </summary>
    void OnHandleUnregistration(string unregistrationId)
    {
        OnUnregistered(unregistrationId);
    }

    /// <summary>
    /// 수신, 핸들러 호출
    /// </summary>
    void OnHandleMessage(string msg)
    {
        var datas = msg.Split('@');
        // Delivered only with exactly one '@': "Hi@Sale" gives title "Hi", body "Sale". Zero or
        // several separators drop the message.
        if (datas.Length == 2)
            OnNotification(datas[0], datas[1]);
    }
}
