/*
 * Shows a shortcut window for the shared monster campaign. While enabled, it asks
 * SharedMonsterCampaignTimeModel for fresh data every requestTime seconds and opens or closes the
 * window on each OnChange. When the campaign area is in session, the window shows the shared
 * monster of the unlocked quest with the highest id code, or an empty icon if none is unlocked,
 * plus a countdown refreshed every second. A click moves to the quest scene for that area, except
 * inside a battle scene whose current area is not a shared monster search campaign.
 */
using UnityEngine;
using System.Collections;

using Game.NewResources;
using Griffon.Models;
using Solleren.Griffon.Quest;

public class UIShareMonsterShortcut : GriffonBehaviour
{
    [SerializeField]
    protected WindowBase openShareMonsterWnd = null;

    [SerializeField]
    protected UIMonsterIcon openMonsterIcon = null;

    [SerializeField]
    protected UILabel openLimitTimeLabel = null;

    /// <summary>
    /// Seconds between campaign requests while enabled.
    /// </summary>
    [SerializeField]
    protected float requestTime = 60.0f;

    /// <summary>
    /// Icon id shown when the area has no unlocked quest.
    /// </summary>
    public static uint EmptyIconID = 999999999;

    protected GriffonData.QuestAreaIdentifier AreaId { get; set; }

    /// <summary>
    /// Guards against starting the countdown twice; the countdown is started by name so
    /// StopUpdateLimitTimer can stop it with the same string.
    /// </summary>
    private bool isDuringUpdateLimitTimer { get; set; }

    void OnEnable()
    {
        SharedMonsterCampaignTimeModel.Get().OnChange += UpdateShareMonsterInfo;
        // Hidden until the first OnChange decides whether the campaign is in session.
        openShareMonsterWnd.gameObject.SetActive( false );

        StartCoroutine( UpdateCoroutine() );
    }

    void OnDisable()
    {
        SharedMonsterCampaignTimeModel.Get().OnChange -= UpdateShareMonsterInfo;
        // Cleared so the countdown can start again after the next enable.
        isDuringUpdateLimitTimer = false;
    }

    IEnumerator UpdateCoroutine()
    {
        var model = SharedMonsterCampaignTimeModel.Get();
        while( true )
        {
            model.Request();
            yield return new WaitForSeconds( requestTime );
        }
    }

    IEnumerator UpdateLimitTimerCoroutine()
    {
        var model = SharedMonsterCampaignTimeModel.Get();
        while( true )
        {
            UpdateLimitTime( model );
            yield return new WaitForSeconds( 1.0f );
        }
    }

    protected void StartUpdateLimitTimer()
    {
        if( openLimitTimeLabel == null )
            return;
        if( !isDuringUpdateLimitTimer )
        {
            isDuringUpdateLimitTimer = true;
            StartCoroutine( "UpdateLimitTimerCoroutine" );
        }
    }

    protected void StopUpdateLimitTimer()
    {
        if( openLimitTimeLabel == null )
            return;
        if( isDuringUpdateLimitTimer )
        {
            StopCoroutine( "UpdateLimitTimerCoroutine" );
        }
        isDuringUpdateLimitTimer = false;
    }

    private void UpdateLimitTime( SharedMonsterCampaignTimeModel model )
    {
        if( openLimitTimeLabel == null )
            return;
        var timeSpan = model.GetLimitTime();
        // The minutes include whole hours: 1h 05m 30s shows as 65 and 30.
        openLimitTimeLabel.text = string.Format( StringTableHelper.GetStringData( 65, 17 ), ( int )timeSpan.TotalMinutes, timeSpan.Seconds );
    }

    protected virtual void AllClose()
    {
        WindowBase.CloseWnd( openShareMonsterWnd );
        StopUpdateLimitTimer();
    }

    protected virtual void UpdateShareMonsterInfo( SharedMonsterCampaignTimeModel model )
    {
        AreaId = model.AreaId;
        // The Default area means there is no campaign, so the window and the countdown close.
        if( model.AreaId == GriffonData.QuestAreaIdentifier.Default )
        {
            AllClose();
            return;
        }

        if( model.IsSession() )
        {
            AreaParam areaParam = QuestAreaParamManager.FindAreaParam( AreaId );
            var list = GetUnlockAreaQuestList( areaParam );
            if( list.Count == 0 )
            {
                WindowBase.OpenWnd( openShareMonsterWnd );
                StartUpdateLimitTimer();
                openMonsterIcon.SetupPicture( EmptyIconID );
            }
            else
            {
                WindowBase.OpenWnd( openShareMonsterWnd );
  
                // Sorts by id code in descending order, so with codes 3, 7 and 5 the quest with
                // code 7 is chosen.
                list.Sort( ( x,y ) => { return y.id.code - x.id.code; } );
                var questParam = list[0];
                var mobData = MobTableHelper.GetMobData( ( uint )questParam._masterData.sharedMonsterId );
                StartUpdateLimitTimer();
                // A missing mob entry shows icon 0.
                openMonsterIcon.SetupPicture( ( mobData != null ) ? mobData.iconID : 0 );
            }
        }
        else
        {
            AllClose();
        }
    }

    public static bool IsValidSharedMonster()
    {
        AreaParam areaParam = QuestAreaParamManager.FindAreaParam( SharedMonsterCampaignTimeModel.Get().AreaId );
        var list = GetUnlockAreaQuestList( areaParam );
        // True only when the campaign area has at least one unlocked quest.
        return ( 0 < list.Count );
    }

    public static System.Collections.Generic.List<QuestParam> GetUnlockAreaQuestList( AreaParam areaParam )
    {
        var list = new System.Collections.Generic.List<QuestParam>();
        foreach( var quest in areaParam._questList )
        {
            var questParm = QuestParamManager.FindQuestParam( quest );
            if( QuestParamManager.IsUnlock( questParm ) )
            {
                list.Add( questParm );
            }
        }
        return list;
    }

    private void Btn_OpenClick()
    {
        GriffonData.QuestAreaLocationData areaLocation = Griffon.Models.UserInfoModel.Get().WebRoomInfo.GetQuestAreaInfo();
        // The campaign check applies only inside a battle scene that has quest area info;
        // elsewhere the click always moves on.
        if( MonoInstance<BattleScene>.GetInstance() != null && areaLocation != null )
        {
            if( areaLocation.campaignType != Solleren.Griffon.Network.CAMPAIGN_TYPE.SHARED_MONSTER_SEARCH ) 
            {
                CommonDialog.Open_Ok( StringTableHelper.GetStringData( 65, 67 ) );
                return;
            }
        }

        // Sets the area and the transition before the fade runs them.
        QuestScene.SetAreaId( AreaId );
        QuestScene.SetFadeExecFunc( QuestScene.MoveScene_AreaMapToListMap );
        QuestScene.FadeInOut();
    }
}
