/*
 * Drives the first tutorial battle with flags that each handler sets once, so the first visit to a
 * screen plays a longer drama and later visits a shorter one before showing the same guide.
 * OnEvent first lets the base class claim an event, then reacts to the world map, quest list,
 * quest info and battle standby screens, and to the battle result. A Battle_Result that clears the
 * selected quest sets isQuestClear. From then on the list and info guides stop, AfterQuestEvent
 * plays drama 1000 and returns home, and Scene_GoToHome runs AfterHomeEvent, which finally sets
 * isEventEnd.
 */
using UnityEngine;
using System.Collections;
using Solleren.Griffon.Network;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;



/// <summary>
/// チュートリアル戦闘処理
/// </summary>
public class EVT_TUTORIAL_BATTLE : EventScriptStory
{

    /// <summary>
    /// クリアしたかどうか
    /// </summary>
    protected bool isQuestClear
    {
        get;
        set;
    }

    /// <summary>
    /// イベント終了したかどうか
    /// </summary>
    protected bool isEventEnd
    {
        get;
        set;
    }

    /// <summary>
    /// ワールドマップのチュートリアルが終了したかどうか
    /// </summary>
    protected bool isWorldMapTuto
    {
        get;
        set;
    }

    /// <summary>
    /// クエスト一覧のチュートリアルが終了したかどうか
    /// </summary>
    protected bool isQuestListTuto
    {
        get;
        set;
    }

    /// <summary>
    /// クエスト詳細のチュートリアルが終了したかどうか
    /// </summary>
    protected bool isQuestDetailTuto
    {
        get;
        set;
    }

    /// <summary>
    /// バトル準備画面のチュートリアルが終了したかどうか
    /// </summary>
    protected bool isBattleTuto
    {
        get;
        set;
    }

    /// <summary>
    /// 開始時の処理
    /// </summary>
    public override void OnCreate()
    {
        base.OnCreate();

        // The permanent quest guide is shown as soon as the script is created, before any event
        // arrives.
        ShowUINavigation(NavigationEventID.Permanent_Quest);
    }

    /// <summary>
    /// イベント発生時の処理
    /// </summary>
    /// <param name="id"></param>
    /// <param name="trigger"></param>
    /// <returns></returns>
    public override bool OnEvent( ScriptEventID id, EventTrigger trigger )
    {
        // While the script is waiting to be deleted, it ignores every event and reports it as
        // unhandled.
        if( IsWaitingDelete )
        {
            return false;
        }

        // The base class sees each event first; if it handles the event, this script does nothing
        // more with it.
        if( base.OnEvent( id, trigger ) )
        {
            return true;
        }

        switch( id )
        {
        // The home event runs only after a clear and only until AfterHomeEvent has set isEventEnd.
        // After that, a later Scene_GoToHome falls through and returns false.
        case ScriptEventID.Scene_GoToHome:
            //ホームに戻る
            if( !isEventEnd && isQuestClear)
            {
                // Returning true holds the home transition. The trigger is answered later, by
                // trigger.OnResult at the end of AfterHomeEvent.
                StartCoroutine( AfterHomeEvent( trigger ) );
                return true;
            }
            break;
        // The result only records the clear here. Nothing resets isQuestClear, so it stays true
        // for the rest of this script.
        case ScriptEventID.Battle_Result:
            {
                //バトル結果
                EventBattleQuestResult result = trigger.Param as EventBattleQuestResult;

                //クエストクリアしたかどうか
                if (EventScriptBase.IsClearQuest(TargetQuest.SelectQuestID, result) )
                {
                    isQuestClear = true;
                }
            }
            break;

        // The caller gets AfterQuestEvent's answer, which is true only when the quest was cleared.
        case ScriptEventID.Battle_QuestResultAfter:
            //バトル終了時の演出が終わった後
            return AfterQuestEvent( trigger );

        case ScriptEventID.Quest_Enter_WorldMap:
            //ワールドマップのチュートリアル
            if( !isWorldMapTuto )
            {
                // The flag is set before the drama starts, so entering again while it plays takes
                // the guide-only branch.
                isWorldMapTuto = true;

                //初回、ドラマの終了待ちをしてガイド表示
                StartCoroutine( PlayCharacterDrama( GetDramaID(), 0, () =>
                {
                    // The area guide points at the target quest's area and appears only after the
                    // drama callback runs.
                    ShowQuestAreaNavigation( TargetQuest.QuestInfo.areaId );
                } ) );
            }
            else
            {
                //誘導ガイド表示
                ShowQuestAreaNavigation( TargetQuest.QuestInfo.areaId );
            }
            break;

        case ScriptEventID.Quest_Exit_WorldMap:
            //ワールドマップのチュートリアル終了
            HideQuestAreaNavigation();
            break;


        // The quest list and quest info guides are offered only before the clear. After it,
        // entering these screens shows nothing, but exiting still hides the guides.
        case ScriptEventID.Quest_Enter_QuestList:
            //クエストリストのチュートリアル
            if( !isQuestClear )
            {
                //誘導ガイド表示
                if( !isQuestListTuto )
                {
                    // The first entry plays drama section 11 and later entries play section 10.
                    // Both end with the same list guide on the selected quest.
                    isQuestListTuto = true;

                    //初回、ドラマの終了待ちをしてガイド表示
                    StartCoroutine( PlayCharacterDrama( GetDramaID(), 11, () =>
                    {
                        ShowQuestListUINavigation( TargetQuest.SelectQuestID );
                    } ) );
                }
                else
                {
                    //2回目以降、ドラマの終了待ちをしてガイド表示
                    StartCoroutine( PlayCharacterDrama( GetDramaID(), 10, () =>
                    {
                        ShowQuestListUINavigation( TargetQuest.SelectQuestID );
                    } ) );
                }
            }
            break;

        case ScriptEventID.Quest_Exit_QuestList:
            //クエストリストのチュートリアル終了
            HideQuestListUINavigation();
            break;


        case ScriptEventID.Quest_Enter_QuestInfo:
            //クエスト詳細のチュートリアル
            if( !isQuestClear )
            {
                //誘導ガイド表示
                if( !isQuestDetailTuto )
                {
                    // The first entry plays section 20 and later entries play section 30. Both
                    // then show the OK guides for quest info and room settings.
                    isQuestDetailTuto = true;

                    //初回、ドラマの終了待ちをしてガイド表示
                    StartCoroutine( PlayCharacterDrama( GetDramaID(), 20, () =>
                    {
                        ShowUINavigation( NavigationEventID.Quest_InfoOK );
                        ShowUINavigation( NavigationEventID.Quest_RoomSettingOK );
                    } ) );
                }
                else
                {
                    //2回目以降、ドラマの終了待ちをしてガイド表示
                    StartCoroutine( PlayCharacterDrama( GetDramaID(), 30, () =>
                    {
                        ShowUINavigation( NavigationEventID.Quest_InfoOK );
                        ShowUINavigation( NavigationEventID.Quest_RoomSettingOK );
                    } ) );
                }
            }
            break;

        case ScriptEventID.Quest_Exit_QuestInfo:
            //クエスト詳細のチュートリアル終了
            HideUINavigation( NavigationEventID.Quest_InfoOK );
            // Both guides shown on entry are hidden together on exit.
            HideUINavigation( NavigationEventID.Quest_RoomSettingOK );
            break;


        case ScriptEventID.Battle_Enter_StandbyFromHome:
            //バトル準備画面のチュートリアル
            if( !isBattleTuto )
            {
                // The first standby entry plays section 100 and later entries play section 40,
                // each followed by the start-button guide.
                isBattleTuto = true;
                // HomeJump is cleared only on the first standby entry. AfterQuestEvent sets it to
                // MyRoom again after a clear.
                HomeJump = null;

                //初回、ドラマの終了待ちをしてガイド表示
                StartCoroutine( PlayCharacterDrama( GetDramaID(), 100, () =>
                {
                    ShowUINavigation( NavigationEventID.RoomStandby_StartButton );
                }) );

            }
            else
            {
                //2回目以降、ドラマの終了待ちをしてガイド表示
                StartCoroutine( PlayCharacterDrama( GetDramaID(), 40, () =>
                {
                    ShowUINavigation( NavigationEventID.RoomStandby_StartButton );
                }) );
            }
            break;
        }
        // Events that are not listed, or whose conditions did not match, are reported as
        // unhandled.
        return false;
    }

    /// <summary>
    /// クエスト終了後の処理
    /// </summary>
    /// <param name="trigger"></param>
    /// <returns></returns>
    protected virtual bool AfterQuestEvent( EventTrigger trigger )
    {
        // Without a clear, this method changes nothing and returns false.
        if( isQuestClear )
        {
            // The jump target and spot are set before the drama, so they are already in place when
            // BackToHome runs in the callback.
            HomeJump = HomeJumpType.MyRoom;
            EnterHomeSpot = HomeBackGround.Spot.EventScene;

            

            // ドラマを再生してからホームに戻る
            StartCoroutine( PlayCharacterDrama( GetDramaID(), 1000, () =>
            {
                this.BackToHome();


            }) );

            // True tells OnEvent the post-battle step was handled. The return home happens later,
            // when drama 1000 finishes.
            return true;
        }
        return false;
    }

    /// <summary>
    /// ホームでのイベント
    /// </summary>
    /// <returns></returns>
    protected virtual IEnumerator AfterHomeEvent( EventTrigger trigger )
    {
        // ドラマを再生してから終了
        yield return StartCoroutine( PlayCharacterDrama( GetDramaID(), 2000 ) );

        // isEventEnd is set only after drama 2000 finishes. The analytics call and
        // trigger.OnResult follow, completing the trigger held since OnEvent returned true.
        isEventEnd = true;
        // Analyticsへのクエストクリアの通知
        AnalyticsNotifyClearQuest();
        // 結果を通知
        trigger.OnResult();
    }
}
