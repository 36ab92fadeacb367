/*
 * Fuse summon tied to a linked character taken from private param 1. Update counts the time limit
 * down. OnActiveActionEnd re-evaluates the fuse each time a 0.5 s wait ends: above 6 s it idles,
 * at 6 or less it uses FLY, and at 3 or less FLY2. When the time reaches 0, or the linked
 * character is dead or missing, it fires SLOT_01 once and explodes at the next action end. A dead
 * link also makes Update stop the current wait at once.
 */
using UnityEngine;

/// <summary>
/// 美食加導火線
/// </summary>
public class MOB_206001500 : AIPlayerSummonBase
{
	private const float explosionBorder = 0f;
	private const float shortFuseBorder = 3f;
	private const float middleFuseBorder = 6;
	
	// Private2 でLinkIdを送ったら
	// 相手が死んだと判断される（キャラは出てるけどlistにいなくなんない）
	private BattleData linkTargetObject;
	/// <summary>
	/// Nullable, so Update and UpdateFuse do nothing until SummonInitialize sets it.
	/// </summary>
	private float? timeLimit;
	
	private bool isFireSkill;
	
	//============================================================
	// プロパティ
	//============================================================
	
	// スペシャル召喚AIは召喚最大数が３固定
	public override int LimitPersonalPossessionCount
	{
		get
		{
			return 3;
		}
	}
	//============================================================
	
	//============================================================
	// AI
	//============================================================

	protected override void SummonInitialize()
	{
		base.SummonInitialize();
		
		SetCantHateTarget(true);
		
		timeLimit = GetLimitTime();
		linkTargetObject = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData((uint)GetPrivateParam(1));
	}
	
	protected override void OnActiveActionEnd()
	{
		UpdateFuse();
	}
	
	private void UpdateFuse()
	{
		if(!timeLimit.HasValue)
		{
			return;
		}
		
		if(timeLimit.Value <= explosionBorder || IsTargetDead())
		{
			if(!isFireSkill)
			{
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
				isFireSkill = true;
			}
			else
			{
				OnBombing(battleData.ObjectID);
			}
		}
		else
		{	
			if(timeLimit.Value <= shortFuseBorder)
			{
				SwitchMoveMode(MOVEMODE.FLY2);
			}
			else if(timeLimit.Value <= middleFuseBorder)
			{
				SwitchMoveMode(MOVEMODE.FLY);
			}
			else
			{
				SwitchMoveMode(MOVEMODE.IDLE);
			}
			
			ActivateWaitAI(0.5f);
		}
	}
	
	protected override void Update()
	{
		base.Update();
		
		if(!timeLimit.HasValue)
		{
			return;
		}
		
		// Decrements only while at or above 0, so the value stops just below 0 instead of running
		// further negative.
		if(timeLimit.Value >= explosionBorder)
		{
			timeLimit = timeLimit - Time.deltaTime;
		}
		
		if(IsTargetDead() && !isFireSkill)
		{
			StopActiveAction();
		}
	}
	
	private bool IsTargetDead()
	{
		return null == linkTargetObject || linkTargetObject.IsDead;
	}
	
	//============================================================
}
