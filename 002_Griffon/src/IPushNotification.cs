/// <summary>
/// プッシュ通知挙動用のインターフェイス
/// </summary>
public interface IPushNotification
{
    /// <summary>
    /// プッシュ通知を登録する
    /// </summary>
    void Register();

    /// <summary>
    /// プッシュ通知を解除する
    /// </summary>
    void Unregister();

    /// <summary>
    /// Badge数を0にする
    /// </summary>
    void Clear();
}
