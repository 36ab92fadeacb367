/// <summary>
/// ローカルプッシュ挙動用のインターフェイス
/// </summary>
public interface ILocalNotification
{

    /// <summary>
    /// ローカル通知登録
    /// </summary>
    void Schedule( int notifyId, int fireSecond, string message);

    /// <summary>
    /// ローカル通知をすべて解除し、バッジもクリアする
    /// </summary>
    void CancelAllNotifications();

    /// <summary>
    /// 指定したローカル通知のみ解除する
    /// </summary>
    void CancelNotification( int notifyId);

    /// <summary>
    /// ローカル通知をクリアする
    /// </summary>
    void ClearLocalNotifications();
}
