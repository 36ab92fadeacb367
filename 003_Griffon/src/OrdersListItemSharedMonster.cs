/*
 * Fills the shared-boss panel of a list row: boss or limited marker, number label, an HP gauge out
 * of 100 taken from the server's remaining-HP ratio, and the monster icon.
 */
using UnityEngine;
using GriffonData;
using Griffon.Models;
using Solleren.Griffon.Quest;

public class OrdersListItemSharedMonster : GriffonBehaviour
{
    [SerializeField]
    private UIMonsterIcon sharedMonsterIcon;

    [SerializeField]
    private UIBarGauge sharedMonsterHp;

    [SerializeField]
    private GameObject bossSpriteObject;

    [SerializeField]
    private GameObject limitedSpriteObject;

    [SerializeField]
    private UILabel limitedNumberLabel;

    public void UpdateInfo( QuestOrderInfo info )
    {
        // Quests without a shared monster hide the panel and skip the rest of the update.
        if( info._masterData.sharedMonsterId == 0 )
        {
            gameObject.SetActive( false );
            return;
        }

        gameObject.SetActive( true );

        bossSpriteObject.SetActive( info._masterData.is_boss );
        limitedSpriteObject.SetActive( ! info._masterData.is_boss );
        limitedNumberLabel.text = info._masterData.number;

        sharedMonsterHp.MaxValue = 100;
        var param = QuestParamManager.FindQuestParam( info._questId );

        // Missing server data or a missing ratio shows full HP, so an untouched boss reads 100.
        if( param._serverData != null )
        {
            var questInfo = param._serverData;
            sharedMonsterHp.NowValue = questInfo.RemainingHpRatio.HasValue ?
                                       questInfo.RemainingHpRatio.Value :
                                       sharedMonsterHp.MaxValue;
        }
        else
        {
            sharedMonsterHp.NowValue = sharedMonsterHp.MaxValue;
        }

        var mobData = MobTableHelper.GetMobData( ( uint )info._masterData.sharedMonsterId );
        sharedMonsterIcon.SetupPicture( mobData.iconID );

    }


    /// <summary>
    /// Applies only while the current web room's area is a shared-monster area. Here a null ratio
    /// shows an empty gauge (0), unlike UpdateInfo, which treats a missing ratio as full.
    /// </summary>
    public void UpdateStandByRoomSharedMonsterHp( int? hpRatio )
    {
        var areaData = UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
        if( areaData != null && QuestAreaLocationTableHelper.IsSharedMonsterQuestArea( areaData ) )
        {
            sharedMonsterHp.NowValue = hpRatio.HasValue ?
                                       hpRatio.Value :
                                       0;
        }
    }
}
