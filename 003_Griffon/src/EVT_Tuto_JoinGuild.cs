/*
 * Guides a player who has no guild when a guild home scene is entered. It plays the JoinGuild
 * drama, reads the choice that the drama issues as a command word, and then acts on it. Cancel
 * returns to the home top, recruitment opens the wanted-guild list and waits for it to close, and
 * entrust runs the guild questionnaire before completing the trigger. Each of those paths ends in
 * DeleteThis. So does entering the title scene, or entering a guild scene while already in a
 * guild.
 */
using System;
using Solleren.Griffon.Network;
using System.Collections;
using UnityEngine;
using Griffon.Models;

/// <summary>
/// チュートリアル [ギルド入隊]
/// </summary>
public class EVT_Tuto_JoinGuild : EventScriptTutorial
{
    public static string FileName
    {
        get { return System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name; }
    }

    /// <summary>
    /// The three choices that the drama can issue through /cancel, /recruitment and /entrust.
    /// </summary>
    private enum JOIN_MENU
    {
        CANCEL,
        RECRUITMENT_GUILD,
        ENTRUST,
    }

    /// <summary>
    /// Nullable so that null can mean no choice made yet; it is cleared at the start of each
    /// JoinGuildProcess.
    /// </summary>
    private JOIN_MENU? SelectMenuType { get; set; }

    //-- SEQ ---- ↑オーバーライド ---- ↓必要に応じてオーバーライド ----

    public override void OnCreate()
    {
        base.OnCreate();
    }

    public override void OnDeleteThis()
    {
        base.OnDeleteThis();
    }

    public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
    {
        if (IsWaitingDelete)
            return false;

        switch (id)
        {
            case ScriptEventID.Scene_Enter_Title:
                DeleteThis();
                break;

            case ScriptEventID.Scene_HomeGuild:
            case ScriptEventID.Scene_HomeGuildRoom:
                // Scene_HomeGuild and Scene_HomeGuildRoom share this handling: a player already in
                // a guild just ends the tutorial.
                if (IsJoinGuild())
                {
                    DeleteThis();
                }
                else
                {
                    // 誘導
                    StartCoroutine(JoinGuildProcess(trigger));
                    // Returning true reports the scene event as handled while the guidance
                    // coroutine runs; only the entrust path later calls trigger.OnResult.
                    return true;
                }
                break;

        }

        return false;
    }

    protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
    {
        // Commands match by prefix. A matched command records the choice and returns true, and any
        // other word goes to the base class.
        if (word.StartsWith("/cancel"))
        {
            SelectMenuType = JOIN_MENU.CANCEL;
            return true;
        }

        if (word.StartsWith("/recruitment"))
        {
            SelectMenuType = JOIN_MENU.RECRUITMENT_GUILD;
            return true;
        }
        
        if (word.StartsWith("/entrust"))
        {
            SelectMenuType = JOIN_MENU.ENTRUST;
            return true;
        }

        return base.OnCharacterDramaAnalysis(word, ui);
    }

    /// <summary>
    /// ギルド加入
    /// </summary>
    /// <returns></returns>
    IEnumerator JoinGuildProcess(EventTrigger trigger)
    {
        // Cleared before the drama so that a choice from an earlier run cannot be acted on.
        SelectMenuType = null;

        yield return StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.JoinGuild, 0, () =>
        {

        }));

        // Precondition: the drama must have issued one of the three commands, because Value on a
        // null nullable throws InvalidOperationException.
        switch (SelectMenuType.Value)
        {
            case JOIN_MENU.CANCEL:

                {
                    GameMainObject.GoToHomeTop();
                    DeleteThis();
                }
                break;

            // ギルド入隊希望者リストページへ
            case JOIN_MENU.RECRUITMENT_GUILD:

                {
                    UIWantedGuildList wnd = null;
                    WindowManager.PerformedToCreateAndWindow<UIWantedGuildList>((window) =>
                    {
                        window.Open();
                        wnd = window;
                    }, Window.WindowIndex.WantedGuildList);

                    // 画面遷移するまで待機
                    WindowManager.CreateAndOpen(Window.WindowIndex.WantedGuildList);
                    // Yields one frame at a time until the creation callback has assigned wnd and
                    // that window has closed again.
                    while (wnd == null || wnd.IsOpen())
                    {
                        yield return null;
                    }

                    GameMainObject.GoToHomeTop();
                    DeleteThis();
                }

                break;

            case JOIN_MENU.ENTRUST:
                {
                // The questionnaire must be closed before the trigger is completed and the
                // tutorial deleted.
                yield return StartCoroutine(JoinGuild());

                    GooglePlayGamesService.GooglePlayGames.getInstance().UnlockAchievement("YOUR_ACHIEVEMENT_ID");

                trigger.OnResult();
                DeleteThis();
                }
                break;

        }


        yield break;
    }

    /// <summary>
    /// ギルド加入申請
    /// </summary>
    /// <returns></returns>
    IEnumerator JoinGuild()
    {
        //-- UI起動

        UIGuildQuestionnaire wnd = null;
        // The callback stores the window before opening it, so the wait loop below sees a non-null
        // wnd from then on.
        WindowManager.PerformedToCreateAndWindow<UIGuildQuestionnaire>((window) =>
        {
            wnd = window;
            window.Open();
        }, Window.WindowIndex.GuildQuestionnaire);

        // 画面遷移するまで待機
        while (wnd == null || wnd.IsOpen())
        {
            // Keeps waiting while the window has not been created yet or is still open.
            yield return null;
        }

        yield break;
    }
}
