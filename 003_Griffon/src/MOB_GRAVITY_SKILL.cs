/*
 * A summoned object fires its slot-1 skill once, then waits out its limit time and blows itself up
 * when the countdown in Update reaches zero. Private param 2 carries two bits shared with the
 * view. Bit 9 records that the first skill was fired. Bit 10, set when the parent requests a fire,
 * stops the view from following the parent.
 */
using UnityEngine;

public class MOB_GRAVITY_SKILL : AIPlayerSummonBase
{
	public const int BitParamIndex = 2;
	public const int FireSkillBit = 9;
	public const int PutBit = 10;

	private float? timeLimit;
	private bool isFireFirstSkill = false;
	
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
		timeLimit = GetLimitTime();
		isFireFirstSkill = GetPrivateParamForBit(BitParamIndex, FireSkillBit);
	}
	
	/// スキル発動をリクエスト（親からよばれる）
	public override void RequestFireSkill()
	{
		// 設置された時からチャージを始める
		SetPrivateParamForBit(BitParamIndex, PutBit, true);
	}

	/// アクション終了時イベント
	protected override void OnActiveActionEnd()
	{
		// 発射スキルを発動
		if (!timeLimit.HasValue) {
			// Before a limit time is set, it keeps polling every 0.25 s.
			ActivateWaitAI(0.25f);
		} else if (!isFireFirstSkill) {
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			isFireFirstSkill = true;
			SetPrivateParamForBit(BitParamIndex, FireSkillBit, isFireFirstSkill);
		} else {
			ActivateWaitAI(timeLimit.Value);
		}
	}
	
	/// 更新
	protected override void Update()
	{
		base.Update();
		if (!timeLimit.HasValue) {
			return;
		}
		// Counts down only while the limit is positive, so bombing happens once, on the frame it
		// reaches 0 or below.
		if (timeLimit > 0.0f) {
			timeLimit -= Time.deltaTime;
			if (timeLimit <= 0.0f) {
				OnBombing(battleData.ObjectID);
			}
		}
	}
}



/// <summary>
/// Tracks the parent's position until bit 10 is seen set, then stays where it was put.
/// </summary>
public class MOB_GRAVITY_SKILL_view : AIViewBase
{
	private BattleData linkTargetObject;
	private bool isPut = false;

	/// エフェクト生成完了時
	protected override void OnStart()
	{
		base.OnStart();
		// 配置時エフェクトの起動
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.PlayPutEffect);
		// 待機中はループするエフェクト
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.PlayIdleEffect);
		linkTargetObject = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData(battleData.ParentObjectID);
		isPut = GetPrivateParamForBit(MOB_GRAVITY_SKILL.BitParamIndex, MOB_GRAVITY_SKILL.PutBit);
	}
	
	/// 更新
	protected override void OnUpdate()
	{
		if (!isPut) {
			isPut = GetPrivateParamForBit(MOB_GRAVITY_SKILL.BitParamIndex, MOB_GRAVITY_SKILL.PutBit);
		}
		if(null != linkTargetObject && !isPut){
			battleData.CachedTransform.localPosition = linkTargetObject.CachedTransform.position;
		}
	}
}
