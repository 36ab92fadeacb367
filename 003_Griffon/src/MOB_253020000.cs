/*
 * Bubble that never switches target and waits indefinitely; when a hit would drop its HP rate to
 * zero or below, it mutates into summonMobId, which the derived classes set in their constructors.
 */
using System;
using GriffonData;
using UnityEngine;

/// <summary>
/// 【海神の祠・試練】ベレトの泡　AI
/// </summary>
public class MOB_253020000 : AIBase
{
	public MOB_253020000()
	{
		summonMobId = 210040000;
	}

	public override void Start()
	{
		base.Start();

		// Restoring the burst state from private param 0 keeps an instance that already burst from
		// mutating a second time.
		m_BreakeState = GetPrivateParam(ActStateIndex);
	}

	// アクティブの動きが終了した時に呼ばれる
	protected override void OnActiveActionEnd()
	{
		// ターゲットを変えない
		SetCantHateTarget(true);
		// 待伏
		ActivateWaitAI(Single.MaxValue);
	}

	/// <summary>
	/// [Override] ダメージ
	/// </summary>
	protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
	{
		// まだ破裂してない
		if (m_BreakeState == 0) {
			// HPを0にしたら破裂する
			if (GetHpRateForAddDamage(damage) <= 0) {
				OnMutate(skill, new []{summonMobId});		// MOBが変異
				SetBreakeState(1);
			}
		}
	}

	/// <summary>
	/// 破裂状態を記録
	/// </summary>
	void SetBreakeState(int state)
	{
		m_BreakeState = state;
		SetPrivateParam(ActStateIndex, m_BreakeState);
	}

	// -----------------------------------------
	// Data

	const int ActStateIndex = 0;
	protected uint summonMobId;
	int		 m_BreakeState;
}
