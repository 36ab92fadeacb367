/*
 * Teaches learning a tutorial skill and setting it on the skill palette. A private step moves
 * through Top, Learning, SetButton and End as skill-screen events arrive. Each step plays a
 * numbered Skill drama scene and shows or hides navigation markers, while FunctionLock and
 * FunctionRelease block the set button until the skill is learned and the back button until it is
 * set. Drama text can toggle markers directly, and its /cancel ends the tutorial at the next
 * check. The tutorial finishes on leaving the skill screen at End, and OnDeleteThis clears the
 * SKILL During flag and releases both locks.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;

/// <summary>
/// チュートリアル [バトルスキル]
/// </summary>
public class EVT_Tuto_Skill : EventScriptTutorial
{
    public static string FileName
    {
        get { return MethodBase.GetCurrentMethod().ReflectedType.Name; }
    }

    /// <summary>
    /// Values are spaced by 100 in tutorial order, so comparisons such as step &lt; SetButton mean
    /// "not yet at SetButton".
    /// </summary>
    private enum TutorialStep
    {
        None = 0,

        Top = 100,      // スキルトップ
        Learning = 200,     // 習得
        SetButton = 300,    // 表部分にセット
        End = 400,          // 終了
    }
    /// <summary>
    /// Starts at Top and is never set to an earlier value; Skill_SetSkill jumps straight to End
    /// from any step before End.
    /// </summary>
    private TutorialStep step = TutorialStep.Top;
    /// <summary>
    /// Set by the /cancel drama command and read in the callbacks of scenes 0 and 10, each of which
    /// resets it to false before its scene plays.
    /// </summary>
    private bool isCancel;

    //-- SEQ ---- ↑オーバーライド ---- ↓必要に応じてオーバーライド ----

    /// <summary>
    /// イベント終了処理
    /// </summary>
    private void EndTutorail()
    {
        // Deletion waits for the SKILL flag update request to call back.
        Griffon.Models.TutorialProgressionModel.Get().RequestTutorialFlagUpdate(ONLY_ONCE_TUTORIAL.SKILL, () =>
        {
            DeleteThis();
        });
    }

    public override void OnCreate()
    {
        base.OnCreate();
        // Raised here and lowered in OnDeleteThis, so it stays set while this tutorial object
        // exists.
        Griffon.Models.TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.SKILL).During = true;
    }
    public override void OnDeleteThis()
    {
        Griffon.Models.TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.SKILL).During = false;
        // Both button locks are released on deletion so that none applied during the tutorial
        // outlives it.
        FunctionRelease(ButtonEventID.Skill_Set);
        FunctionRelease(ButtonEventID.Skill_BackButton);
        base.OnDeleteThis();
    }

    public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
    {
        if (IsWaitingDelete) return false;

        //-- システムイベント
        switch (id)
        {
            case ScriptEventID.Scene_Enter_Title:
                DeleteThis();
                break;
        }

        //-- ゲーム進行イベント
        switch (id)
        {
            case ScriptEventID.Skill_Enter:
                // The tutorial skill is already learned before the set stage, so scene 10 skips
                // Learning and goes straight to SetButton unless /cancel was issued.
                if (step < TutorialStep.SetButton &&
                    IsAcquiredSkill(GetTutorialLearningSkillID()))
                {
                    isCancel = false;

                    // 習得済みの場合
                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 10, () =>
                    {
                        if (isCancel)
                        {
                            EndTutorail();
                        }
                        else
                        {
                            step = TutorialStep.SetButton;
                            ShowUINavigation(NavigationEventID.Skill_SetButton);
                            FunctionRelease(ButtonEventID.Skill_Set);
                        }
                    }));
                    // Leaves the switch here, so this path does not reach the back-button lock
                    // below.
                    break;
                }
                else if (step <= TutorialStep.Top)
                {
                    // Reached for Top, and for None, which also compares at or below Top. Scene 0
                    // either ends the tutorial on /cancel or moves to Learning and locks the set
                    // button.
                    isCancel = false;

                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 0, () =>
                    {
                        if (isCancel)
                        {
                            EndTutorail();
                        }
                        else
                        {
                            step = TutorialStep.Learning;
                            FunctionLock(ButtonEventID.Skill_Set);
                        }
                    }));
                }
                else if (step == TutorialStep.Learning)
                {
                    // A return visit during Learning only shows the markers again, with no scene.
                    ShowUINavigation(NavigationEventID.Skill_LearningButton);
                    FunctionLock(ButtonEventID.Skill_Set);
                }
                else if (step == TutorialStep.SetButton)
                {
                    // A return visit during SetButton replays scene 400 and unlocks the set button
                    // at once.
                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 400, () =>
                    {
                        ShowUINavigation(NavigationEventID.Skill_SetButton);
                    }));
                    FunctionRelease(ButtonEventID.Skill_Set);
                }

                // 終了条件
                if (step < TutorialStep.End)
                {
                    // The back button stays locked until End; it is released on exit from the
                    // screen and in the callback of scene 700.
                    FunctionLock(ButtonEventID.Skill_BackButton);
                }

                break;

            case ScriptEventID.Skill_Exit:
                if (step < TutorialStep.End)
                {
                    // Undoes the lock applied on entry so that the back button is not left locked
                    // outside the screen.
                    FunctionRelease(ButtonEventID.Skill_BackButton);
                }
                else
                {
                    // Leaving the skill screen after the skill has been set is what ends the
                    // tutorial.
                    EndTutorail();
                }
                break;


            case ScriptEventID.Skill_Enter_Detail:
                break;

            case ScriptEventID.Skill_Exit_Detail:
                break;

            case ScriptEventID.Skill_Enter_Learning:
                {
                    // Param is expected to be an EventSelectSkillParam; `as` yields null for any
                    // other type, and the next line would then throw. Both branches play scene 300
                    // and point at the learning button.
                    EventSelectSkillParam skillParam = trigger.Param as EventSelectSkillParam;
                    if (skillParam.SkillID == GetTutorialLearningSkillID())
                    {
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 300, () =>
                        {
                            ShowUINavigation(NavigationEventID.Skill_LearningButton);
                        }));
                    }
                    else
                    {
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 300, () =>
                        {
                            ShowUINavigation(NavigationEventID.Skill_LearningButton);
                        }));
                    }

                    HideUINavigation(NavigationEventID.Skill_SetMenuLearning);
                }
                break;

            case ScriptEventID.Skill_Exit_Learning:
                if (step == TutorialStep.Learning)
                {
                    // Back from the learning view before learning, so the set-menu learning marker
                    // returns.
                    ShowUINavigation(NavigationEventID.Skill_SetMenuLearning);
                }
                break;

            case ScriptEventID.Skill_Learned:
                if (step == TutorialStep.Learning)
                {
                    // Learning succeeded: move to SetButton, unlock the set button, and clear
                    // every marker from the learning stage.
                    step = TutorialStep.SetButton;

                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 400, () =>
                    {
                        ShowUINavigation(NavigationEventID.Skill_SetButton);
                    }));

                    FunctionRelease(ButtonEventID.Skill_Set);

                    HideUINavigation(NavigationEventID.Skill_LearningButton);
                    HideUINavigation(NavigationEventID.Skill_SkillIcon);
                    HideUINavigation(NavigationEventID.Skill_TreeSkillDetail);
                    HideUINavigation(NavigationEventID.Skill_SkillPoint);
                }
                break;

            case ScriptEventID.Skill_Enter_ButtonSet:
                if (step == TutorialStep.SetButton)
                {
                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 500, () =>
                    {
                        ShowUINavigation(NavigationEventID.Skill_PalletButton);
                    }));

                    FunctionRelease(ButtonEventID.Skill_Set);
                }

                // Runs right after scene 500 starts and hides the palette marker; the scene's
                // callback shows it again when the scene ends.
                HideUINavigation(NavigationEventID.Skill_PalletButton);
                break;

            case ScriptEventID.Skill_Exit_ButtonSet:
                if (step == TutorialStep.SetButton)
                {
                    ShowUINavigation(NavigationEventID.Skill_SetButton);
                }
                else if (step == TutorialStep.End)
                {
                    ShowUINavigation(NavigationEventID.Skill_BackButton);
                }

                // The palette marker is always hidden on exit, and the marker shown in its place
                // depends on the step.
                HideUINavigation(NavigationEventID.Skill_PalletButton);
                break;

            case ScriptEventID.Skill_SelectPallet:
                if (step == TutorialStep.SetButton)
                {
                    // At SetButton a learned skill plays scene 600 and then marks its icon; an
                    // unlearned one plays scene 610 only.
                    if (IsAcquiredSkill(GetTutorialLearningSkillID()))
                    {
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 600, () =>
                        {
                            ShowSkillIconNavigation(GetTutorialLearningSkillID());
                        }));
                    }
                    else
                    {
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 610));
                    }


                }
                else if (step != TutorialStep.End)
                {
                    // At Top or Learning, a learned skill gets its icon marked at once with no
                    // scene, while an unlearned one plays scene 610.
                    if (IsAcquiredSkill(GetTutorialLearningSkillID()))
                    {
                        ShowSkillIconNavigation(GetTutorialLearningSkillID());
                    }
                    else
                    {
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 610));
                    }
                }
                break;

            case ScriptEventID.Skill_CancelSkillSet:
                if (step == TutorialStep.SetButton)
                {
                    ShowUINavigation(NavigationEventID.Skill_SetButton);
                    HideSkillIconNavigation();
                }
                break;

            case ScriptEventID.Skill_SetSkill:
                // Setting any skill before End completes the set stage, even from an earlier step.
                if (step != TutorialStep.End)
                {
                    step = TutorialStep.End;

                    StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 700, () =>
                    {
                        ShowUINavigation(NavigationEventID.Skill_BackButton);
                        // The back button is unlocked only after scene 700 ends, so the player
                        // cannot leave mid-scene.
                        FunctionRelease(ButtonEventID.Skill_BackButton);
                    }));

                    HideUINavigation(NavigationEventID.Skill_SetButton);
                    HideUINavigation(NavigationEventID.Skill_PalletButton);
                    HideSkillIconNavigation();
                }
                break;

            case ScriptEventID.Skill_SelectSkill:
                if (step == TutorialStep.Learning)
                {
                    // Param is expected to be an EventSelectSkillParam. The tutorial skill plays
                    // scene 200, while any other skill plays scene 110 and hides the set-menu
                    // learning marker.
                    EventSelectSkillParam eventSelectSkillParam = trigger.Param as EventSelectSkillParam;
                    if (eventSelectSkillParam.SkillID == GetTutorialLearningSkillID())
                    {
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 200));
                    }
                    else
                    {
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.Skill, 110));
                        HideUINavigation(NavigationEventID.Skill_SetMenuLearning);
                    }
                }
                break;

            default:
                break;
        }

        return false;
    }

    /// <summary>
    /// スキルを取得済みか
    /// </summary>
    /// <param name="skill_id"></param>
    /// <returns></returns>
    private bool IsAcquiredSkill(uint skill_id)
    {
        // Looks in the selected character's learnt skills for the first entry whose
        // masterSkillCode equals skill_id.
        List<LearntSkillModel.LearntSkill> skill_list = LearntSkillModel.Myself.GetSelectedCharacterSkill();
        LearntSkillModel.LearntSkill byuSkill = skill_list.Find(obj => obj.masterSkillCode == skill_id);

        if (byuSkill == null)
        {
            return false;
        }
        // A skill absent from the list or present with level 0 counts as not acquired.
        return byuSkill.level > 0;
    }


    protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
    {
        // Each command matches by prefix and returns true once handled; unmatched words go to the
        // base class. The _on and _off pairs show or hide one marker each.
        if (word.StartsWith("/cancel"))
        {
            isCancel = true;
            return true;
        }

        if (word.StartsWith("/navi_sp_on"))
        {
            ShowUINavigation(NavigationEventID.Skill_SkillPoint);
            return true;
        }
        if (word.StartsWith("/navi_sp_off"))
        {
            HideUINavigation(NavigationEventID.Skill_SkillPoint);
            return true;
        }


        if (word.StartsWith("/navi_tree_on"))
        {
            ShowUINavigation(NavigationEventID.Skill_SkillTree);
            return true;
        }
        if (word.StartsWith("/navi_tree_off"))
        {
            HideUINavigation(NavigationEventID.Skill_SkillTree);
            return true;
        }


        if (word.StartsWith("/navi_detail_on"))
        {
            ShowUINavigation(NavigationEventID.Skill_TreeSkillDetail);
            return true;
        }
        if (word.StartsWith("/navi_detail_off"))
        {
            HideUINavigation(NavigationEventID.Skill_TreeSkillDetail);
            return true;
        }


        if (word.StartsWith("/navi_skillicon_on"))
        {
            ShowSkillIconNavigation(GetTutorialLearningSkillID());
            return true;
        }
        if (word.StartsWith("/navi_skillicon_off"))
        {
            HideSkillIconNavigation();
            return true;
        }



        if (word.StartsWith("/navi_setmenu_learing_on"))
        {
            ShowUINavigation(NavigationEventID.Skill_SetMenuLearning);
            return true;
        }
        if (word.StartsWith("/navi_setmenu_learing_off"))
        {
            HideUINavigation(NavigationEventID.Skill_SetMenuLearning);
            return true;
        }


        if (word.StartsWith("/navi_setbutton_on"))
        {
            ShowUINavigation(NavigationEventID.Skill_SetButton);
            return true;
        }
        if (word.StartsWith("/navi_setbutton_off"))
        {
            HideUINavigation(NavigationEventID.Skill_SetButton);
            return true;
        }


        if (word.StartsWith("/navi_palletbutton_on"))
        {
            ShowUINavigation(NavigationEventID.Skill_PalletButton);
            return true;
        }
        if (word.StartsWith("/navi_palletbutton_off"))
        {
            HideUINavigation(NavigationEventID.Skill_PalletButton);
            return true;
        }


        if (word.StartsWith("/navi_info_learing_on"))
        {
            ShowUINavigation(NavigationEventID.Skill_LearningButton);
            return true;
        }
        if (word.StartsWith("/navi_info_learing_off"))
        {
            HideUINavigation(NavigationEventID.Skill_LearningButton);
            return true;
        }



        return base.OnCharacterDramaAnalysis(word, ui);
    }

}
