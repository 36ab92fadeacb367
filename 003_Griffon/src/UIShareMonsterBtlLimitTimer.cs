/*
 * A limit timer for shared-monster battles that reads the shard time-limit model. In a standby
 * room it activates directly when the quest area is an expedition campaign with a shared-battle
 * timer type. In every other case the base class decides activation.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Network;
using Debug = UnityEngine.Debug;

public class UIShareMonsterBtlLimitTimer : BtlLimitTimeBase
{
    [SerializeField] private bool IsStandbyRoom;

    protected override bool InisializeActivate()
    {
        if (IsStandbyRoom == false)
        {
            return base.InisializeActivate();
        }

        //キャラバンの場合
        QuestAreaLocationData areaInfo = UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
        // areaInfo is checked for null before its campaign type is read.
        if (areaInfo != null && areaInfo.campaignType == CAMPAIGN_TYPE.EXPEDITION && GetTargetModel().TimeLimitType == global::Griffon.mission_protocol.quest_timer_type.shared_battle)
        {
            return true;
        }

        //キャンペーンの場合
        return base.InisializeActivate();
    }

    protected override Griffon.Models.BattleTimeLimit GetTargetModel()
    {
        return Griffon.Models.BattleTimeLimit.ShardLimitOfGame;
    }
}
