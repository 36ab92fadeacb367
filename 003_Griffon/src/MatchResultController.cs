/*
 * Plays the post-match result screens in order, with a countdown that can cut them short, and then
 * ends the result phase. Start runs two coroutines side by side. UpdateMatchResult shows the guild
 * experience, treasure box, guild battle point and friend request screens one after another, while
 * UpdateResultEndCoundDown opens the exit countdown. The two share isForceQuitResult and
 * activeOpendWindow: when the countdown ends, it closes whichever window is being waited on and
 * sets the flag so the remaining screens are skipped. The sequence then removes its windows, tells
 * the battle scene whether the phase was forced, and destroys this object.
 */
using UnityEngine;
using System.Collections;
using Solleren.Griffon.Network;
using Griffon;
using Game.Manager;
using Game.Action;

public class MatchResultController : MonoBehaviour
{
    /// <summary>
    /// The window the sequence is currently waiting on. It is set only inside WaitCloseWindow, so
    /// the countdown callback knows what to close.
    /// </summary>
    private WindowBase activeOpendWindow;
    private bool isForceQuitResult = false;
    [SerializeField]
    private float EndResultTimeLimit = 150f;

    void Start()
    {
        StartCoroutine(UpdateMatchResult());
        StartCoroutine(UpdateResultEndCoundDown());
    }

    void OnDestroy()
    {
        WindowManager.Delete(Window.WindowIndex.PvPRoundAccolade);
    }

    private IEnumerator UpdateMatchResult()
    {
        //戦闘結果基本情報待ちのために演出を挟む
        WindowManager.Create(Window.WindowIndex.ResultTouch);
        // Waits until the touch window exists before reading the result model.
        while ( WindowManager.GetWindow( Window.WindowIndex.ResultTouch ) == null ) { yield return null; }

        var model = Griffon.Models.PvPMatchResultModel.Myself;

        // The flag is checked only before each step, so a step that has already started is not
        // interrupted by these checks.
        if ( isForceQuitResult == false ) yield return StartCoroutine( RunAndWaitEndGuildExp(model) );
        if (isForceQuitResult == false) yield return StartCoroutine(RunShowResultTreasureBox(model));
        if (isForceQuitResult == false) yield return StartCoroutine(RunGuildBattlePoint(model));
        if (isForceQuitResult == false) yield return StartCoroutine(RunFriendRequest(model));

        // The countdown window is deleted here whether or not it ran out.
        WindowManager.Delete( Window.WindowIndex.ResultExitCountDown );
        WindowManager.Delete( Window.WindowIndex.ResultTouch );

        var battleScene = MonoInstance<BattleScene>.GetInstance();
        battleScene.OnResultFinish(isForceQuitResult);

        Destroy( gameObject );
    }
    
    // ギルド経験値
    private IEnumerator RunAndWaitEndGuildExp( Griffon.Models.PvPMatchResultModel model )
    {
        if( GameMainObject.GetInstance().IsNoGExpMode ){ yield break; }

        UIBtlPvPMatchResultExp wnd = null;
        // The window arrives through the callback, possibly on a later frame, so the loop polls
        // until it is set.
        WindowManager.PerformedToCreateAndWindow<UIBtlPvPMatchResultExp>( window => wnd = window, Window.WindowIndex.PvPMatchResultExp );
        while ( wnd == null ) { yield return 0; }
        wnd.SetupModel( model );
        wnd.Open();
        yield return StartCoroutine( WaitCloseWindow(wnd) );
        WindowManager.Delete( Window.WindowIndex.PvPMatchResultExp );
    }

    /// <summary>
    /// 獲得した宝箱を表示
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    private IEnumerator RunShowResultTreasureBox(Griffon.Models.PvPMatchResultModel model)
    {
        //宝箱表示有無判定
        if (model.IsGetItemNothing()) { yield break; }

        //宝箱をインスタンス生成
        UIBtlResultTreasureBox wnd = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResultTreasureBox>(window => wnd = window, Window.WindowIndex.ResultTreasureBox);
        while (wnd == null) { yield return 0; }

        //獲得した報酬をセット
        wnd.SetupModel(model);
        wnd.Open();

        //ウィンドウを閉じるのを待つ
        yield return StartCoroutine(WaitCloseWindow(wnd));

        WindowManager.Delete(Window.WindowIndex.ResultTreasureBox);

        //獲得したストーンを表示
        if (model.IsStoneExist())
        {
            //表示しているキャラのストーン総数に加算する
            Griffon.Models.UserInfoModel.Get().Cp += (int)model.GetTotalStoneCount();
            Griffon.Models.UserInfoModel.Get().Refresh();

            // The stone window is skipped, or no longer waited on and removed, once the countdown
            // has run out.
            var stoneWait = UIStoneGet.WaitOpenToClose(model.GetTotalStoneCount());
            while (isForceQuitResult == false && stoneWait.MoveNext()) { yield return stoneWait.Current; }
            if (isForceQuitResult) { WindowManager.Delete(Window.WindowIndex.StoneGetForPlural); }
        }
    }

    // ギルドポイント
    private IEnumerator RunGuildBattlePoint(Griffon.Models.PvPMatchResultModel model)
    {
        if (model.GuildBattleFameResult != null)
        {
            var waitRatePointClose = RunGuildBattleRatePoint(model.GuildBattleFameResult);
            // The nested enumerator is stepped by hand, yielding null each frame, so it runs
            // inside this coroutine instead of as a separate one.
            while (waitRatePointClose.MoveNext()) { yield return null; }
        }

        if(model.GuildBattleResult != null)
        {
            var waitWinPointClose = RunGuildBattleWinPoint(model.GuildBattleResult);
            while ( waitWinPointClose.MoveNext() ) { yield return null; }
        }
    }

    // ギルド若頭ランクポイント
    private IEnumerator RunGuildBattleRatePoint(Griffon.Models.PvPMatchResultModel.GuildBattleFame guildBattleFame)
    {
        UIBtlResultPvpGuildBattleRatePoint wnd = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResultPvpGuildBattleRatePoint>(window => wnd = window, Window.WindowIndex.ResultGuildBattleRatePoint);
        while (wnd == null) { yield return 0; }

        wnd.SetupModel(guildBattleFame);
        wnd.Open();
        
        var closeWait = WaitCloseWindow(wnd);
        while ( closeWait.MoveNext() ) { yield return null; }
        
        WindowManager.Delete( Window.WindowIndex.ResultGuildBattleRatePoint );
    }

    // ギルド若頭ポイント
    private IEnumerator RunGuildBattleWinPoint( Griffon.Models.PvPMatchResultModel.GuildBattleScore guildBattleScore )
    {
        UIBtlResultPvpGuildBattlePoint wnd = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResultPvpGuildBattlePoint>(window => wnd = window, Window.WindowIndex.ResultGuildBattlePoint);
        while (wnd == null) { yield return 0; }

        wnd.SetupModel( guildBattleScore );
        wnd.Open();
        
        var closeWait = WaitCloseWindow(wnd);
        while (closeWait.MoveNext()) { yield return null; }
        
        WindowManager.Delete( Window.WindowIndex.ResultGuildBattlePoint );
    }

    // フレンド申請
    private IEnumerator RunFriendRequest(Griffon.Models.PvPMatchResultModel model)
    {
        bool nonFriendListRequestWait = true;
        bool existCandidate = false;

        //自分以外がNFパーティかを検索
        bool isFriendTeamOnly = !(GameMainObject.GetInstance().NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.GUILD_BATTLE);
        ManagerBase<ActionPartyManager>.GetInstance().RequestNonFriendFilteringPartyMember(isFriendTeamOnly, (bool _existCandidate) =>
        {
            nonFriendListRequestWait = false;
            existCandidate = _existCandidate;
        });

        //通信待ち
        while ( nonFriendListRequestWait ) { yield return null; }

        //フレンド登録可能対象がいないなら終了する
        if ( existCandidate == false ) { yield break; }

        //フレンド登録可能対象がいたら、画面を表示する
        UIBtlResultFriend wnd = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResultFriend>(window => wnd = window, Window.WindowIndex.ResultFriendRequest);
        while ( wnd == null ) { yield return null; }

        wnd.Setup();
        wnd.Open();

        yield return StartCoroutine(WaitCloseWindow(wnd));

        WindowManager.Delete(Window.WindowIndex.ResultFriendRequest);
    }

    private IEnumerator WaitCloseWindow(WindowBase wnd)
    {
        // Polls once per frame until the window is no longer open, whether the player closed it or
        // the countdown callback did.
        activeOpendWindow = wnd;
        while (wnd.IsOpen()) { yield return null; }
        activeOpendWindow = null;
    }

    private IEnumerator UpdateResultEndCoundDown()
    {
        UIBtlResultExitCountDown exitCountDown = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResultExitCountDown>(window => exitCountDown = window, Window.WindowIndex.ResultExitCountDown);
        while ( exitCountDown == null ) { yield return null; }

        exitCountDown.Open();

        // The flag is reset only after the countdown window is ready, just before the countdown
        // starts.
        isForceQuitResult = false;
        exitCountDown.StartCountDown((int)EndResultTimeLimit, () =>
        {
            // The waited-on window is closed so the sequence can move on, and the flag set below
            // makes it skip its remaining steps.
            if ( activeOpendWindow != null ) { activeOpendWindow.Close(); }
            WindowManager.Close( Window.WindowIndex.ResultExitCountDown );
            isForceQuitResult = true;
        });
    }
}
