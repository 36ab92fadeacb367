/*
 * One-time sub-quest tutorial flagged by TUTORIAL_ID_6: it waits for a quest info screen outside
 * battle and, when that quest is a sub-quest, plays the sub-quest drama and ends the tutorial when
 * it finishes. Drama lines /navi_stamina_on and /navi_stamina_off toggle the stamina highlight,
 * and /cancel ends early. During is set on creation and cleared on deletion, and the flag update's
 * callback does the deletion.
 */
using GriffonData;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;

/// <summary>
/// サブ：サブクエストのチュートリアル
/// </summary>
public class EVT_Tuto_SubQuest : EventScriptTutorial
{
    // アニメーション再生から始まるため、C#ファイル名を紐付けるための変数定義.
    public const string FileName = "EVT_Tuto_SubQuest";

    public override void OnCreate()
    {
        base.OnCreate();

        TutorialProgressionModel tpm = TutorialProgressionModel.Get();
        tpm.GetFlag(ONLY_ONCE_TUTORIAL.TUTORIAL_ID_6).During = true;
    }

    protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
    {
        if (word.StartsWith("/cancel") == true)
        {
            EndTutorail();
            return true;
        }

        if (word.StartsWith("/navi_stamina_on") == true)
        {
            ShowUINavigation(NavigationEventID.Quest_InfoStamina);
            return true;
        }

        if (word.StartsWith("/navi_stamina_off") == true)
        {
            HideUINavigation(NavigationEventID.Quest_InfoStamina);
            return true;
        }

        return false;
    }

    private void EndTutorail()
    {
        TutorialProgressionModel tpm = TutorialProgressionModel.Get();
        tpm.RequestTutorialFlagUpdate(ONLY_ONCE_TUTORIAL.TUTORIAL_ID_6, () =>
        {
            DeleteThis();
        });
    }

    public override void OnDeleteThis()
    {
        TutorialProgressionModel tpm = TutorialProgressionModel.Get();
        tpm.GetFlag(ONLY_ONCE_TUTORIAL.TUTORIAL_ID_6).During = false;

        base.OnDeleteThis();
    }

    public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
    {
        if (IsWaitingDelete)
        {
            return false;
        }

        switch (id)
        {
            case ScriptEventID.Scene_Enter_Title:
                DeleteThis();
                break;

            case ScriptEventID.Quest_Enter_QuestInfo:
                // Quest info opened inside battle is ignored, so the drama starts only from the
                // out-of-battle quest screens.
                if (IsBattleScene() == false)
                {
                    var param = trigger.Param as EventQuestInfoParam;

                    if (param.IsSubQuest == true)
                    {
                        // サブクエストだった場合ドラマ再生
                        StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.SubQuest, 0, () =>
                        {
                            EndTutorail();
                        }));
                    }
                }
                break;
        }

        return false;
    }
}
