/*
 * Fire wisp summon that waits out its time limit and then explodes, unless RequestFireSkill
 * arrives while it is dead or in its advanced-dead state. Such a request stops the current action.
 * The next action end fires SLOT_01 once, then waits for SP_ATK to end if that state is active,
 * then calls OnBombing. Update counts the limit down to a floor of 0.
 */
using UnityEngine;

/// <summary>
/// ファイアーウィスプ
/// </summary>
public class MOB_206001600 : AIPlayerSummonBase
{
	// スペシャル召喚AIは召喚最大数が１固定
	public override int LimitPersonalPossessionCount
	{
		get
		{
			return 1;
		}
	}
	
	private bool	isFireSkillRequest;
	private bool	isFireSkill;
	
	private float?	timeLimit;
	
	//============================================================
	// Unity Callback
	//============================================================
	
	protected override void SummonInitialize()
	{
		base.SummonInitialize();
		
		timeLimit = GetLimitTime();
	}
	//============================================================
	
	//============================================================
	// AI
	//============================================================

	private bool IsBroken()
	{
		return battleData.IsDead || battleData.StateCtrl.IsAdvancedDeadNPC();
	}
	
	public override void RequestFireSkill()
	{
		// Requests made while the wisp is intact are ignored.
		if(IsBroken())
		{
			isFireSkillRequest = true;
			StopActiveAction();
		}
	}
	
	protected override void OnActiveActionEnd()
	{
		if (!timeLimit.HasValue) 
		{
			return;
		}
		
		if (!isFireSkillRequest) 
		{
			if(timeLimit > 0.1f)
			{
				// Waits only for the time that is left, so a wait that was cut short picks up the
				// remaining time instead of starting over. At 0.1 s or less it explodes.
				ActivateWaitAI(timeLimit.Value);
			}
			else
			{
				OnBombing(battleData.ObjectID);
			}
		}
		else if(!isFireSkill) 
		{
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			isFireSkill = true;
		}
		else if(battleData.StateCtrl.GetActiveState() == Griffon.ObjectState.OBJECT_STATE.SP_ATK)
		{
			// よろけが直後に入る場合があり、そのまま爆発させると
			// 攻撃が止まってしまう為、待機する
			SetActiveAction(new AIWaitStateEnd(Griffon.ObjectState.OBJECT_STATE.SP_ATK));
		}
		else
		{
			OnBombing(battleData.ObjectID);
		}
	}
	
	protected override void Update()
	{
		base.Update();
		
		if (!timeLimit.HasValue) 
		{
			return;
		}
		
		if (timeLimit > 0) 
		{
			timeLimit = timeLimit - Time.deltaTime;
		}
		else
		{
			timeLimit = 0f;
		}
	}
	//============================================================
}
