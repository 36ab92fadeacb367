/*
 * Tracks the battle scene's phase. Handlers set InternalState as they enter each phase, and
 * IsStandbyRoom reads it so pop, quest change and join handlers can tell a waiting room from a
 * stage. IsWaitRecvProtocol is the shared flag for request and response waits.
 */
using Griffon.mission_protocol;
using UnityEngine;
using Solleren.Griffon.Network;

// BattleSceneクラスのenum用partialファイル
public partial class BattleScene : MonoInstance<BattleScene>
{
    private enum InternalStateType
    {
        SceneInitializing,  // Awakeから終わるまで
        SceneDestroying,    // OnDestroyが終わるまで
        StageInitializing,  // Stage を初期化中
        QuestStandby,    // クエスト準備中
        QuestPlaying,    // クエスト最中
        QuestResult,        // クエストリザルト表示
        PvPStandby,      // 対人戦待機
        PvPRoundStandby, // 対人戦時のラウンド待機
        PvPPlaying,         // 対人戦プレイ中
        PvPRoundResult,  // 対人戦のラウンド終了
        PvPMatchResult,  // 対人戦のマッチ終了
    }

    private InternalStateType InternalState { get; set; }
}

public partial class BattleScene
{
    #region protocols_battle_understage
    private bool IsWaitRecvProtocol { get; set; }
    #endregion

    #region standbyroom

    /// <summary>
    /// 現在は待機ルームにいるか返す
    /// </summary>
    public bool IsStandbyRoom()
    {
        // Only quest standby, PvP standby and PvP round standby count as a waiting room.
        switch (this.InternalState)
        {
            case InternalStateType.QuestStandby:
            case InternalStateType.PvPStandby:
            case InternalStateType.PvPRoundStandby:
                return true;

            default:
                return false;
        }
    }
    #endregion
}
