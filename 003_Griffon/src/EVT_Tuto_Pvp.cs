/*
 * Runs the versus-mode tutorial. On entering mode select it plays a drama that offers a tutorial
 * match, then creates a tutorial room and goes to battle if the drama issued /entry, and otherwise
 * ends the tutorial. Inside a tutorial battle room it adds dramas on standby and on leaving, and
 * after the NPC tutorial finishes it plays a closing drama. Completion goes through EndTutorail,
 * which deletes the object only once the PVP_STEP_5 flag update calls back, and OnDeleteThis then
 * clears that flag's During state.
 */
using System;
using System.Reflection;
using System.Collections;
using Solleren.Griffon.Network;

public class EVT_Tuto_Pvp : EventScriptTutorial
{
    public static string FileName
    {
        get { return MethodBase.GetCurrentMethod().ReflectedType.Name; }
    }

    /// <summary>
    /// True between Vs_StartNpcTutorial and Vs_FinishNpcTutorial, and while it is true a
    /// mode-select entry does not start the offer drama again.
    /// </summary>
    private bool isPlayingNpcTutorial = false;
    /// <summary>
    /// Set only by the /entry command, and reset to false before each drama whose result reads it.
    /// </summary>
    private bool isEntryTutorial = false;

    //-- SEQ ---- ↑オーバーライド ---- ↓必要に応じてオーバーライド ----


    protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
    {
        if (word.StartsWith("/entry"))
        {
            isEntryTutorial = true;
            return true;
        }

        // Any other word returns false without consulting the base class.
        return false;
    }

    //-- FUNC ---- ↑オーバーライド ---- ↓独自関数 ----
    private void EndTutorail()
    {
        // Deletion waits for the flag update request to call back, so the object stays alive until
        // the server step completes.
        Griffon.Models.TutorialProgressionModel.Get().RequestTutorialFlagUpdate(ONLY_ONCE_TUTORIAL.PVP_STEP_5, () =>
        {
            DeleteThis();
        });
    }

    public override void OnDeleteThis()
    {
        Griffon.Models.TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.PVP_STEP_5).During = false;
        base.OnDeleteThis();
    }

    /// <summary>
    /// システムイベント
    /// </summary>
    /// <param name="id"></param>
    /// <param name="trigger"></param>
    /// <returns></returns>
    public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
    {
        if (IsWaitingDelete) return false;

        switch (id)
        {
            case ScriptEventID.Scene_Enter_Title:
                DeleteThis();
                break;

            case ScriptEventID.Vs_Enter_ModeSelect:
                {
                    if (isPlayingNpcTutorial == false)
                    {
                        // The offer drama runs on every mode-select entry unless an NPC tutorial
                        // is in progress.
                        StartCoroutine(EnterVsMode(trigger));
                    }
                }
                break;

            case ScriptEventID.Vs_StartNpcTutorial:
                isPlayingNpcTutorial = true;
                break;

            case ScriptEventID.Vs_FinishNpcTutorial:
                isPlayingNpcTutorial = false;

                // The closing drama is started as soon as the NPC tutorial finishes, and it
                // completes the trigger and ends the tutorial.
                StartCoroutine(VsTutorialFinish(trigger));
                break;

            case ScriptEventID.Battle_Enter_StandbyFromHome:
                // IsVsTutorial compares the current battle mode with EVENT_AREA_TUTORIAL, so these
                // room handlers do nothing in other room types.
                if (IsVsTutorial())
                {
                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.PvpTuto, 600, () =>
                    {
                        ShowUINavigation(NavigationEventID.RoomStandby_StartButton);
                    }));
                }
                break;

            case ScriptEventID.Scene_Exit_Battle:
                if (IsVsTutorial())
                {
                    HideUINavigation(NavigationEventID.RoomStandby_StartButton);
                }
                break;

            // バトル待機室で部屋を出た
            case ScriptEventID.Battle_Standby_LeaveRoom:
                if (IsVsTutorial())
                {
                    // Reset before scene 650 so that only an /entry issued during this scene keeps
                    // the player in the room.
                    isEntryTutorial = false;
                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.PvpTuto, 650, () =>
                    {
                        if (isEntryTutorial == false)
                        {
                            // If the drama did not issue /entry, the trigger is completed once the
                            // scene ends; otherwise it is left incomplete.
                            trigger.OnResult();
                        }
                    }));

                    // Returns true in the tutorial room while the scene decides whether the leave
                    // goes through.
                    return true;
                }

                break;


            default:
                break;
        }

        return false;
    }

    private bool IsVsTutorial()
    {
        return GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.EVENT_AREA_TUTORIAL;
    }


    /// <summary>
    /// チュートリアル対戦
    /// </summary>
    /// <param name="trigger"></param>
    /// <returns></returns>
    private IEnumerator EnterVsMode(EventTrigger trigger)
    {
        isEntryTutorial = false;

        yield return StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.PvpTuto, 300));

        // /entry during scene 300 requests a tutorial room, then fades out and enters battle in
        // the request callback; any other outcome ends the tutorial.
        if (isEntryTutorial)
        {
            Griffon.Models.PvpRoomModel.RequestCreateTutorialRoom((roomInfoModel) =>
            {
                FadeManager.FadeOut();
                GameMainObject.GoToBattle();
            });
        }
        else
        {
            EndTutorail();
        }
    }

    /// <summary>
    /// チュートリアル対戦終了
    /// </summary>
    /// <param name="trigger"></param>
    /// <returns></returns>
    private IEnumerator VsTutorialFinish(EventTrigger trigger)
    {
        yield return StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.PvpTuto, 700));

        // The trigger is completed only after scene 700 finishes, and then the tutorial ends.
        trigger.OnResult();

        EndTutorail();
    }
}
