/*
 * Shows a round result: the title, both guild panels, a win or lose judge sprite and a countdown.
 * SetCountdownModelName subscribes to a named BattleTime model, and OnDestroy unsubscribes if a
 * name was set. Open hides the countdown, and the first countdown callback shows it.
 */
using UnityEngine;

using Griffon.Models;

public class UIBtlPvPRoundResult : WindowBase {
	[SerializeField] private UILabel battleTitle;
	[SerializeField] private UIBtlPvPRoundResultGuild guildSelf;
	[SerializeField] private UIBtlPvPRoundResultGuild guildEnemy;

	[SerializeField] private UILabel countdown;

	// Loseの前に出る、Judgeのアニメ
	[SerializeField] private UISprite win;
	[SerializeField] private UISprite lose;
	[SerializeField] private TweenScale judgeAnim;

	/// <summary>
	/// This holds the BattleTime model name. It stays null until SetCountdownModelName is called.
	/// </summary>
	private string ResultCountdown;

	private void OnDestroy()
	{
		if (this.ResultCountdown != null) {
			BattleTime model =
				SingletonClass<Griffon.Models.Database>.GetInstance ().GetModel<BattleTime> (this.ResultCountdown);
			model.OnChange -= CallBackCountdown;
		}
	}

	public void SetCountdownModelName(string resultCountdownModelName)
    {
        this.ResultCountdown = resultCountdownModelName;

        BattleTime model =
            SingletonClass<Griffon.Models.Database>.GetInstance().GetModel<BattleTime>(this.ResultCountdown);
        model.OnChange += CallBackCountdown;
    }


	public override void Open()
	{
		base.Open();

		guildSelf.OnOpen();
		guildEnemy.OnOpen();

		// This starts a 0.25 s scale tween on the judge sprite.
		UITweener.Begin<TweenScale>( this.judgeAnim.gameObject, 0.25f );
		this.countdown.gameObject.SetActive( false );
	}

	public void SetupRoundResult( PvPRoundResultModel prrModel )
	{
		// For example, round 2 gives "Battle #2".
		battleTitle.text = string.Format( "Battle #" + prrModel.ResultRound );

		guildSelf.SetGuild( true, prrModel.TeamSelf );
		guildEnemy.SetGuild( false, prrModel.TeamEnemy );

		if( MonoInstance<BattleScene>.GetInstance() != null )
		{
			// A win is shown when the winning team id equals MyTeamID. Without a BattleScene, both
			// sprites stay hidden.
			bool isWin = prrModel.WinTeamID == MonoInstance<BattleScene>.GetInstance().MyTeamID;
			win.enabled = isWin;
			lose.enabled = !isWin;

		}
		else
		{
			win.enabled = false;
			lose.enabled = false;
		}
	}

    private void CallBackCountdown(BattleTime timeModel)
    {
        // SetActiveで最適化連発してるのを防ぐ→dirtyモードをいじっちゃうと性能が終わるね
        if( !this.countdown.gameObject.IsActiveInHierarchy() )
            this.countdown.gameObject.SetActive( true );

		// This shows the Seconds part of the remaining time.
		this.countdown.text = timeModel.NowRemainingTime.Seconds.ToString();
    }
}
