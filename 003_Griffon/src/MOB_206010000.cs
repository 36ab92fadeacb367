/*
 * Boss AI that cycles through three action states kept in private param 1: 0 attack, 1 counter, 2
 * rest. EnemyAttack acts on the current state, and m_waitRequest puts a 1 to 1.5 s wait after most
 * actions. When CheckShell fails, states 0 and 1 drop to rest. Rest approaches or uses SLOT_01 for
 * several rounds, then returns to attack. The target is the hate peak, fed by damage and by the
 * range rule from StartImpl, which subclasses replace.
 */
using UnityEngine;

/// <summary>
///  HP1000 防御力22　よわめのボス
/// 指定の距離内の敵を攻撃し対象にする
/// 5以上離れれば、遠くにいる敵にも攻撃する
/// ダメージを受けていない場合、2.5以内の相手優先
///getPrivateParam[1]番でモードを変更する
/// </summary>
public class MOB_206010000 : AIBase
{
	private const int ActStateIndex = 1;	// このAIの行動状態を保存するインデックス
	
	private bool	m_waitRequest;	// 待機予約を占めるフラグ
	
	private int		m_actionState;	// AIの行動状態（0:攻撃　1:反撃　2:休憩）
	
	private int		m_counterAttackCount;	// 反撃行動した回数
	private int		m_attackCount;	// カウンターアッタクをいれた回数
	
	private int		m_state3Count;	// 待機　→　接近　→　上攻撃
	
	//============================================================
	// Unity Callback
	//============================================================
	
	public override void Start()
	{
		base.Start();
		
		StartImpl();
		
		// Read after StartImpl, so a state stored in the param before start chooses the first
		// behaviour.
		m_actionState = GetPrivateParam(ActStateIndex);	
	}
	
	protected virtual void StartImpl()
	{
		ChoiceTargetFunction = IsHatePeak;
		
		// 3プレイヤー以上距離が離れていれば反映されない
		AddUpdateHateForRange(0.5f, 5);
	}
	//============================================================
	
	//============================================================
	// AI
	//============================================================
	
	protected override void EnemyAttack()
	{
		if(m_waitRequest == true)
		{
			ActivateWaitAI(Random.Range(1f, 1.5f));
			m_waitRequest = false;
			return;
		}
		
		switch(m_actionState)
		{
		//攻撃状態
		case 0:
			if(CheckShell() == false)
			{
				SetActionState(2);
				SwitchMoveMode(MOVEMODE.IDLE);
				return;
			}
			
			if(TargetDistance <= 7f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_waitRequest = true;
				SwitchMoveMode(MOVEMODE.FLY);	//飛び移動
				SetActionState(1);
			}
			else
				ActivateWaitAI(Random.Range(1f, 1.5f));
			
			break;
			
		//反撃状態
		case 1:
			if(CheckShell() == false)
			{
				SetActionState(2);
				SwitchMoveMode(MOVEMODE.IDLE);
				return;
			}
			// Trace of counter calls: calls 1 to 3 wait 1 s, call 4 tries SLOT_04 within 3.5
			// units, calls 5 to 7 wait, call 8 tries SLOT_04 again, calls 9 and 10 wait, and call
			// 11 uses SLOT_06 and moves to rest. A reserved wait follows each of these calls.
			if(m_counterAttackCount >= 10)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_06);
				m_waitRequest = true;
				SwitchMoveMode(MOVEMODE.IDLE);	//通常移動
				SetActionState(2);
			}
			else
			{
				if(m_attackCount >= 3)
				{
					m_attackCount = 0;
					m_counterAttackCount++;
					
					if(TargetDistance <= 3.5f)
					{
						ActivateSkillAttackAI(AISKILL.SLOT_04);
					}
					else
						ActivateWaitAI(1f);
				}
				else
				{
					ActivateWaitAI(1f);
					m_counterAttackCount++;
					m_attackCount++;
				}
				m_waitRequest = true;
			}
			break;
		
		//次の行動状態に移行する
		case 2:
			m_counterAttackCount = 0;
			m_attackCount = 0;
			SwitchMoveMode(MOVEMODE.IDLE);

			// The check is made before the increment, so five approach-or-SLOT_01 rounds run
			// before the sixth rest call resets the count and returns to attack.
			if(m_state3Count <= 4)
			{
				m_state3Count++;
				if(TargetDistance <= 3.5f)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				else
				{
					ActivateApproachAI(3f, Random.Range(1.5f, 2f));
				}
				m_waitRequest = true;
			}
			else
			{
				m_state3Count = 0;
				ActivateWaitAI(Random.Range(1f, 1.5f));
				SetActionState(0);
			}
			break;
		}
	}
	
	protected override void EnemyStandby()
	{
		ActivateWaitAI(Random.Range(0.8f, 1f));
	}
	
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
	
	private	void SetActionState(int state)
	{
		m_actionState = state;
		SetPrivateParam(ActStateIndex, m_actionState);
	}
	
	private bool CheckShell()
	{
		// A missing first part, or one with no HP left, counts as the shell being gone.
		if(battleData.Parts.Count <= 0)
			return false;
		
		if(battleData.Parts[0].NowHp <= 0)
			return false;
		else
			return true;
	}
	//============================================================
}
