/*
 * Fills a character status panel with level text, a job icon, eight parameter rows taken from a
 * BattleStatus built from the CharacterInfo, and a gauge of experience within the current level.
 * SetCompareTarget feeds a second character's values into the same rows, or null to clear them,
 * and is called separately from SetParameters. How a row shows the comparison is left to
 * StatusDetailParameter.
 */
#region Using Directives

using UnityEngine;
using Griffon;
using Solleren.Griffon.Network;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

#endregion // Using Directives

/// <summary>
/// ステータス詳細
/// </summary>
public class StatusDetail : GriffonBehaviour
{
	[SerializeField]
	private UILabel	levelLabel;					// レベルラベル
	[SerializeField]
	private UIJobIcon jobIcon;					// 職業アイコン
	[SerializeField]
	private StatusDetailParameter battlePowerParam;	// 戦闘力パラメータ
	[SerializeField]
	private StatusDetailParameter warPotentialParam;	// 戦争ポテンシャル
	[SerializeField]
	private StatusDetailParameter atkParam;			// 物理攻撃力パラメータ
	[SerializeField]
	private StatusDetailParameter matkParam;			// 魔法攻撃力パラメータ
	[SerializeField]
	private StatusDetailParameter defParam;			// 物理防御力パラメータ
	[SerializeField]
	private StatusDetailParameter mdefParam;			// 魔法防御力パラメータ
	[SerializeField]
	private StatusDetailParameter dexParam;			// 命中力パラメータ
	[SerializeField]
	private StatusDetailParameter agiParam;			// 回避力パラメータ

	[SerializeField]
	private StatusDetailExpGauge expGauge;			// 経験値ゲージ

	/// <summary>
	/// パラメータをセットする
	/// </summary>
	/// <param name="info">キャラ情報</param>
	public void SetParameters(CharacterInfo info)
	{
		// For example, level 12 gives "Lv12".
		this.levelLabel.text = "Lv" + info.Level;
		this.jobIcon.SetJob(info.JobType());

		// ステータスセット
		this.SetStatus (info);

		// 経験値セット
		this.SetExp (info);
	}
	
	/// <summary>
	/// 比較対象情報をセットする
	/// </summary>
	/// <param name="info">比較対象キャラクター</param>
	public void SetCompareTarget( CharacterInfo info )
	{
		if( info != null ) {
			// A separate BattleStatus is built for the compared character, and each row reads the
			// same property as in SetStatus so base and compare values line up.
			BattleStatus param = new BattleStatus( info );
			
			this.battlePowerParam.SetCompareTarget( param.BattlePower );
			this.warPotentialParam.SetCompareTarget( param.WarPotential );
			this.atkParam.SetCompareTarget( param.PhysicsAttack );
			this.matkParam.SetCompareTarget( param.MagicAttack );
			this.defParam.SetCompareTarget( param.PhysicsDefence );
			this.mdefParam.SetCompareTarget( param.MagicDefence );
			this.dexParam.SetCompareTarget( param.HitRate );
			this.agiParam.SetCompareTarget( param.AvoidRate );
		}
		else  {
			// Passing null to each of the eight rows removes any earlier comparison.
			this.battlePowerParam.SetCompareTarget( null );
			this.warPotentialParam.SetCompareTarget( null );
			this.atkParam.SetCompareTarget( null );
			this.matkParam.SetCompareTarget( null );
			this.defParam.SetCompareTarget( null );
			this.mdefParam.SetCompareTarget( null );
			this.dexParam.SetCompareTarget( null );
			this.agiParam.SetCompareTarget( null );
		}
	}

	/// <summary>
	/// ステータスをセット
	/// </summary>
	/// <param name="info">キャラ情報</param>
	private void SetStatus( CharacterInfo info )
	{
		// The rows receive the same eight BattleStatus properties, in the same pairing, as
		// SetCompareTarget uses.
		BattleStatus param = new BattleStatus( info )
			;
		
		this.battlePowerParam.SetBaseParameter( param.BattlePower );
		this.warPotentialParam.SetBaseParameter( param.WarPotential );
		this.atkParam.SetBaseParameter( param.PhysicsAttack );
		this.matkParam.SetBaseParameter( param.MagicAttack );
		this.defParam.SetBaseParameter( param.PhysicsDefence );
		this.mdefParam.SetBaseParameter( param.MagicDefence );
		this.dexParam.SetBaseParameter( param.HitRate );
		this.agiParam.SetBaseParameter( param.AvoidRate );
	}
	
	/// <summary>
	/// 経験値ゲージをセットする
    /// </summary>
    /// <param name="info">キャラ情報</param>
	private void SetExp( CharacterInfo info )
	{
		var param = LevelParamTableHelper.GetLevelParamInfo( info.JobType(), info.Level );

		// レベルによって必要経験値が切り替わるため、実際の上限値と現在値を求める
		int totalExp = Mathf.Max( 0, info.Experience - param.totalExp );
		this.expGauge.SetExp( totalExp, param.needExp );
	}
}
