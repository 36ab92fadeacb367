/*
 * Drives the pre-menu tutorial that leads the player from the permanent menu into synthesis and
 * through one build-up. A private step value advances as events arrive through OnEvent. Each step
 * plays a numbered scene of the character drama from GetDramaID and, usually in the drama's
 * completion callback, shows or hides a navigation marker. The step only moves forward:
 * SynthesisTop, BuildupTop, Buildup, End, then After once QuestFinish has been started.
 * TutorialProgressionModel.IsDuringBuildup is set in OnCreate and cleared in OnDeleteThis.
 */
using Solleren.Griffon.Network;
using System.Collections;

/// <summary>
/// チュートリアル [メニュー事前準備]
/// </summary>
public class EVT_TUTORIAL_MENU2 : EventScriptStory
{
    /// <summary>
    /// Values are spaced by 100 in tutorial order, so comparisons such as step &lt; End mean "not
    /// yet reached End".
    /// </summary>
    private enum TutorialStep
    {
        None = 0,

        SynthesisTop = 100,         // 作成トップへ
        BuildupTop = 200,           // 作成トップへ
        Buildup = 300,              // アイテム作成へ
        End = 400,                  // 目的達成！

        After = 500,                // チュートリアル以降
    }

    protected bool isEventEnd { get; set; }

    /// <summary>
    /// Starts at SynthesisTop from OnCreate and is only ever assigned a later value.
    /// </summary>
    private TutorialStep step { get; set; }

    //-- SEQ ---- ↑オーバーライド ---- ↓必要に応じてオーバーライド ----

    public override void OnCreate()
    {
        base.OnCreate();
        // Paired with the reset in OnDeleteThis, so the flag stays raised while this event object
        // exists.
        Griffon.Models.TutorialProgressionModel.IsDuringBuildup = true;
        step = TutorialStep.SynthesisTop;
    }

    public override void OnDeleteThis()
    {
        Griffon.Models.TutorialProgressionModel.IsDuringBuildup = false;
        base.OnDeleteThis();
    }

    public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
    {
        // Once deletion is pending, every event is ignored and reported as unhandled.
        if (IsWaitingDelete) return false;
        // Events the base story script consumes end here, and none of the cases below run for
        // them.
        if (base.OnEvent(id, trigger)) return true;

        switch (id)
        {
            case ScriptEventID.Permanent_Enter:
                // The step logic runs only inside the callback that UpdateTutorial takes with
                // TutorialProgress_2, so nothing happens on this enter until that callback fires;
                // its changed argument is not used.
                EventScriptTutorial.UpdateTutorial(EventTutorialConstants.TutorialProgress_2, (changed) =>
                 {
                     // On the first menu visit the step moves to BuildupTop before scene 100
                     // plays, and the synthesis marker appears only after the scene ends.
                     if (step == TutorialStep.SynthesisTop)
                     {
                         step = TutorialStep.BuildupTop;
                         StartCoroutine(PlayCharacterDrama(GetDramaID(), 100, () =>
                         {
                             ShowUINavigation(NavigationEventID.Permanent_Synthesis);
                         }));
                     }
                     else if (step < TutorialStep.End)
                     {
                         // Reached for BuildupTop and Buildup, because SynthesisTop is taken
                         // above. For example, returning to the menu mid-task shows the synthesis
                         // marker again without replaying a scene.
                         ShowUINavigation(NavigationEventID.Permanent_Synthesis);
                     }

                     else if (step == TutorialStep.End)
                     {
                         // The build-up result set End, so the next return to the menu plays scene
                         // 1000 and then starts QuestFinish. Moving to After makes later enters
                         // skip every branch.
                         StartCoroutine(PlayCharacterDrama(GetDramaID(), 1000, () =>
                         {
                             // チュートリアルフラグを立ててメニュー操作可能状態へ
                             StartCoroutine(QuestFinish());
                             step = TutorialStep.After;
                         }));
                     }

                 });
                break;

            case ScriptEventID.Permanent_Exit:
                // The marker is hidden on each exit and shown again by the enter handling above.
                HideUINavigation(NavigationEventID.Permanent_Synthesis);
                break;

            case ScriptEventID.Synthesis_Enter_Top:

                // Scene 200 plays only on the first arrival at the synthesis top after the menu
                // scene; later arrivals during Buildup just show the build-up marker again.
                if (step == TutorialStep.BuildupTop)
                {
                    step = TutorialStep.Buildup;

                    StartCoroutine(PlayCharacterDrama(GetDramaID(), 200, () =>
                    {
                        ShowUINavigation(NavigationEventID.Synthesis_TopBuildUp);                        
                    }));
                }
                else if (step == TutorialStep.Buildup)
                {
                    ShowUINavigation(NavigationEventID.Synthesis_TopBuildUp);
                }
                
                break;

            case ScriptEventID.Synthesis_Exit_Top:
                HideUINavigation(NavigationEventID.Synthesis_TopBuildUp);
                break;

            case ScriptEventID.Synthesis_Enter_BuildUp:
                if (step == TutorialStep.Buildup)
                {
                    // The scene depends on whether a base item is already chosen: none plays scene
                    // 300 and points at the weapon from GetEquipWeapon, otherwise scene 310 points
                    // at BuildupMaterialItem.
                    if (Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem == null)
                    {
                        // The old item marker is hidden before the scene so that only the new
                        // target is marked.
                        HideUINavigation(NavigationEventID.Item_DetailListItem);
                        StartCoroutine(PlayCharacterDrama(GetDramaID(), 300, () =>
                        {
                            ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventScriptTutorial.GetEquipWeapon());
                        }));
                    }
                    else
                    {
                        HideUINavigation(NavigationEventID.Item_DetailListItem);
                        StartCoroutine(PlayCharacterDrama(GetDramaID(), 310, () =>
                        {
                            ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.BuildupMaterialItem);
                        }));

                    }
                }
                else if (step == TutorialStep.End)
                {
                    // After the result, re-entering the build-up screen plays scene 600 and then
                    // points at the back-to-top button.
                    StartCoroutine(PlayCharacterDrama(GetDramaID(), 600, () =>
                    {
                        // ヘルプ参照を促す
                        ShowUINavigation(NavigationEventID.Synthesis_BackToTopButton);
                    }));
                }

                // Runs on every entry regardless of step; the OK marker is shown again only after
                // a material item is set.
                HideUINavigation(NavigationEventID.Synthesis_BuildUpOK);

                break;

            case ScriptEventID.Synthesis_Exit_BuildUp:
                break;

            // ベースアイテムにアイテムをセットしようとしている
            case ScriptEventID.Synthesis_BuildUp_SetBaseItem:
                if (step == TutorialStep.Buildup)
                {
                    // Param is expected to be an EventSelectItem; `as` yields null for any other
                    // type, and the next line would then throw.
                    Griffon.EventSelectItem item = trigger.Param as Griffon.EventSelectItem;

                    // A non-null Item means the base slot was filled, so guidance moves on to the
                    // material with scene 310.
                    if (item.Item != null)
                    {
                        // 素材アイテムセット誘導へ
                        HideUINavigation(NavigationEventID.Item_DetailListItem);
                        StartCoroutine(PlayCharacterDrama(GetDramaID(), 310, () =>
                        {
                            ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.BuildupMaterialItem);
                        }));
                    }
                    else
                    {
                        // ベースアイテム誘導へ
                        HideUINavigation(NavigationEventID.Item_DetailListItem);
                        // The base slot was emptied, so the weapon is marked again at once with no
                        // scene, and the OK marker is hidden.
                        ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventScriptTutorial.GetEquipWeapon());
                        HideUINavigation(NavigationEventID.Synthesis_BuildUpOK);
                    }
                }
                break;

            case ScriptEventID.Synthesis_BuildUp_SetMaterialItem:
                if (step == TutorialStep.Buildup)
                {
                    Griffon.EventSelectItem item = trigger.Param as Griffon.EventSelectItem;

                    if (item.Item != null)
                    {
                        // The OK marker is shown right away and does not wait for scene 400 to
                        // finish.
                        StartCoroutine(PlayCharacterDrama(GetDramaID(), 400));
                        ShowUINavigation(NavigationEventID.Synthesis_BuildUpOK);
                    }
                    else
                    {
                        // The material slot was emptied, so guidance points back at the material
                        // item and hides OK.
                        ShowItemUINavigation(NavigationEventID.Item_DetailListItem, EventTutorialConstants.BuildupMaterialItem);
                        HideUINavigation(NavigationEventID.Synthesis_BuildUpOK);
                    }

                }
                break;

            case ScriptEventID.Synthesis_BuildUp_Result:
                if (step == TutorialStep.Buildup)
                {
                    // End is set before anything else so that a repeated result event finds step
                    // != Buildup and does nothing.
                    step = TutorialStep.End;
                    HideUINavigation(NavigationEventID.Synthesis_TopBuildUp);
                    HideUINavigation(NavigationEventID.Synthesis_BuildUpOK);
                    StartCoroutine(PlayCharacterDrama(GetDramaID(), 500));
                }
                break;

            default:
                break;
        }

        return false;
    }

    /// <summary>
    /// イベント終了会話
    /// </summary>
    /// <returns></returns>
    IEnumerator QuestFinish()
    {
        //-- 会話
        {
            // The rest of the method waits for the HomeQuestClear(true) coroutine to finish.
            yield return StartCoroutine(HomeQuestClear(true));
        }

        // Runs after the clear conversation: it shows the quest marker, reports the clear to
        // analytics and then moves to the area of TargetQuest.
        ShowUINavigation(NavigationEventID.Permanent_Quest);

        AnalyticsNotifyClearQuest();

        //-- ホームへ戻る
        GameMainObject.GoToTargetArea(TargetQuest.QuestInfo.areaId);

        yield break;
    }
}
