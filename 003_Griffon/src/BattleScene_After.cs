/*
 * Answers a successful quest accept by asking the server to refresh its quest list, then closing
 * the quest screen.
 */
using Solleren.Griffon.Network;
using Game;

public partial class BattleScene : MonoInstance<BattleScene>
{
    ///----------------------------------------------------------
    /// <summary>
    /// クエスト開始希望成功コールバック.
    /// </summary>
    ///----------------------------------------------------------
    public void OnRecvAcceptQuest(AcceptQuestResponse result)
    {
        //鯖の石版リストを更新します。
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetSender().Sendrequest_update_quest(0);

        GameMainObject.CloseQuest();
    }
}
