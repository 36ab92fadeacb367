/*
 * Guards a fixed point. On first start it stores its start X and Z as integers in private params.
 * It gains hate only from damage taken, equal to that damage, and targets the hate peak. With a
 * target it attacks or chases, but walks home and drops hate when it or the target strays past a
 * leash radius; without a target it walks home or idles there.
 */
using UnityEngine;

internal class MOB_FixedPointAttacker : AIBase {
	private const int startPosXFlagIndex = 0;	// 調教AIパラメータのPrivateParamsの添字
	private const int startPosZFlagIndex = 1;	// 調教AIパラメータのPrivateParamsの添字
	private int startPosX;
	private int startPosZ;
	private bool isRequestedCooldown = false;

	/// ヘイトカウント対象外
	public override bool IsHateAddTarget(BattleData target)
	{
		return false;
	}
	
	/// モブが攻撃を受けたとき（done_mob_damage_ckbから呼ばれる。MobBattleData->battleData.DamageCB）
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
	
	// AIが初めて動き始めたときに1回だけ実行される
	public override void OnAIStart()
    {
        base.OnAIStart();

        ChoiceTargetFunction = IsHatePeak;
		startPosX = GetPrivateParam(startPosXFlagIndex);
		// 0 counts as unset, so a start coordinate that truncates to 0 is read again from the
		// current position on each start.
		if (startPosX == 0) {
			startPosX = (int)GetMyPosition().x;
			SetPrivateParam(startPosXFlagIndex, startPosX);
		}
		startPosZ = GetPrivateParam(startPosZFlagIndex);
		if (startPosZ == 0) {
			startPosZ = (int)GetMyPosition().z;
			SetPrivateParam(startPosZFlagIndex, startPosZ);
		}
    }
	
	/// 最初の行動が終わったら
	protected override void OnActiveActionEnd()
	{
		if (TargetObject != null)
		{
			// ターゲットが存在する
			EnemyAttack();
		}
		else
		{
			// ターゲットが存在しない
			EnemyStandby();
		}
	}
	
	/// ターゲットを攻撃待ち
	protected override void EnemyAttack()
	{
		var resetPos = GetAbsTargetVector();
		var distanceFromStart = Vector3.Distance(new Vector3(startPosX, 0, startPosZ), GetMyPosition());
		var distanceFromTarget = Vector3.Distance(new Vector3(startPosX, 0, startPosZ), TargetObject.CachedTransform.position);
		// Example: a body radius of 1 gives a leash of 6; if either the mob or the target is
		// farther than 6 from the start, hate is dropped and the mob walks home.
		var pullBackDistance = 5 + TargetObject.BodyRadius;

		if (isRequestedCooldown) {
			ActivateWaitAI(Random.Range(0.0f, 0.5f));
			isRequestedCooldown = false;
		} else if (distanceFromStart > pullBackDistance || distanceFromTarget > pullBackDistance) {
			RemoveHate(TargetObject.ObjectID);
			ReturnToStartPosition();
		} else if (TargetDistance < 2 + TargetObject.BodyRadius) {
			if (resetPos.z < 1.0f) {
				// Slot 1 is requested, then slot 1 again with 80% chance or slot 2 otherwise.
				ActivateSkillAttackAI(AISKILL.SLOT_01);
				if (Probability(80)) {
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				} else {
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
			} else {
				SetActiveAction(new AIKeepRange(1.5f, 0.5f, false, Random.Range(0.5f, 1.5f)));
			}
			isRequestedCooldown = true;
		} else {
			ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
		}
	}

	/// 移動待ち状態待機する
	protected override void EnemyStandby()
	{
		if (!IsAtStartPosition()) {
			ReturnToStartPosition();
		} else {
			ActivateWaitAI(Random.Range(1.0f, 1.5f));
		}
	}

	/// 始点に戻る
	private void ReturnToStartPosition() {
		ActivateMoveAI(new Vector3(startPosX - GetMyPosition().x, 0, startPosZ - GetMyPosition().z), GetMyPosition(), 0.3f);
	}

	/// 始点か
	private bool IsAtStartPosition() {
		// Being within 1 unit on both X and Z counts as being home.
		return Mathf.Abs(startPosX - GetMyPosition().x) <= 1 && Mathf.Abs(startPosZ - GetMyPosition().z) <= 1;
	}
}
