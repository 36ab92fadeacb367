/*
 * A summoned shield fires its slot-1 skill when its parent takes damage while the parent is still
 * executing the skill tied to this object, and blows itself up when its limit time runs out. It
 * hooks the parent's damage callback on initialization and unhooks it on destroy. While a skill is
 * running, further hits are ignored until that action ends.
 */
using UnityEngine;

/// 針防御
public class MOB_EX_SPIKESHIELD : AIPlayerSummonBase
{
	private State state = State.Idle;
	private float timeLimit;


	/// 同時生成出来る個数
	public override int LimitPersonalPossessionCount
	{
		get
		{
			return 1;
		}
	}


	/// 生成時初期化
	protected override void SummonInitialize()
	{
		base.SummonInitialize();

		parentBattleData.DamageCtrl.DamageCB += OnParentDamageCB;

		state = State.Idle;
		timeLimit = GetLimitTime();
	}


	protected override void OnAIDestroy()
	{
		base.OnAIDestroy();

		// 親のDAMAGE_CBを解除しておく
		if (parentBattleData != null &&
			parentBattleData.DamageCtrl != null)
		{
			parentBattleData.DamageCtrl.DamageCB -= OnParentDamageCB;
		}
	}
	
	/// 親のダメージCB
	private void OnParentDamageCB(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		// NOTE:
		// 親がダメージを受けてもスキルが実行される可能性がある場合は、
		// IsParentStillExecutingSkillを通して実行中か否かを調べる。

		// いま親が実行中のスキルである場合のみ
		if (!IsParentStillExecutingSkill(this))
		{
			return;
		}

		// 待受け状態ならスキルを発動する
		if (state == State.Idle)
		{
			state = State.SkillRunning;
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
		}
	}
	
	
	/// アクション終了時イベント
	protected override void OnActiveActionEnd()
	{
		// スキルが終了したとき
		if (state == State.SkillRunning)
		{
			state = State.Idle;
		}
		
		EnemyStandby();
	}

	/// 更新
	protected override void Update()
	{
		base.Update();
		// A negative limit never counts down, and once the limit drops below zero the bombing call
		// happens only once.
		if(0 <= timeLimit){
			timeLimit -= Time.deltaTime;
			if(timeLimit < 0.0f){
				OnBombing(battleData.ObjectID);
			}
		}
	}

	private enum State
	{
		Idle,
		SkillRunning,
	}
}
