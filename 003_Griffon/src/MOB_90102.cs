/*
 * A mob that paces along x between minus and plus a limit, turns at the ends and attacks players
 * in a strip around its lane. The started flag and the direction are bits of private param 0, and
 * the start position is two shorts in param 1, so they persist. At each action end it switches to
 * dash. ActiveActionEnd then runs, in order of priority, a pending post-attack wait, a first
 * random facing, a turn or skill attack on a target closer than 5, or else a move.
 */
using System;
using UnityEngine;
using GriffonData;


public class MOB_90102 : AIBase 
{
	private const float LIMIT_X = 14f;
	private const float LIMIT_Z = 2.0f;
	private const float ATTACK_DISTANCE = 5.0f;
	private const int ActStateIndex = 0;
	private const int StartXPOSIndex = 1;

	/// <summary>
	/// Both are cached on first use and never recomputed.
	/// </summary>
	private float? limitPositionX;
	private Vector3? startPOS;	// 初期値

	private bool m_waitRequest;

	[Flags]
	private enum ActionState : int
	{
		None      = 0,
		Started   = 1 << 0,	// 起動したか
		Direction = 1 << 1,	// 移動方向
	}

	protected bool GetStarted
	{
		get
		{
			ActionState actionState = (ActionState)this.GetPrivateParam(ActStateIndex);
			return (actionState & ActionState.Started) == ActionState.Started;
		}
	}

	protected int GetDirection
	{
		get
		{
			ActionState actionState = (ActionState)this.GetPrivateParam(ActStateIndex);
			return ((actionState & ActionState.Direction) == ActionState.Direction) ? 1 : 0;
		}
	}

	protected void SetStarted(bool value)
	{
		ActionState actionState = (ActionState)this.GetPrivateParam(ActStateIndex);
		if (this.GetStarted != value)
		{
			// XOR flips just that bit, and only when the value differs, so the other stored bits
			// stay as they are.
			actionState ^= ActionState.Started;
			this.SetPrivateParam(ActStateIndex, (int)actionState);
		}
	}

	protected void SetDirection(int value)
	{
		ActionState actionState = (ActionState)this.GetPrivateParam(ActStateIndex);
		if (this.GetDirection != value)
		{
			actionState ^= ActionState.Direction;
			this.SetPrivateParam(ActStateIndex, (int)actionState);
		}
	}

	private Vector3 GetStartPOS()
	{
		if( startPOS.HasValue == false)
		{
			startPOS = new Vector3( this.GetPrivateParamForShort( StartXPOSIndex, 0), 0.0f, this.GetPrivateParamForShort( StartXPOSIndex, 1)); 
		}

		return (Vector3)startPOS;
	}
	
	private void SetStartPOS( Vector3 pos)
	{
		SetPrivateParamForShort( StartXPOSIndex, 0, (short)pos.x); 
		SetPrivateParamForShort( StartXPOSIndex, 1, (short)pos.z); 
	}

	private float GetLimitPositionX()
	{
		if (this.limitPositionX.HasValue == false)
		{
			// The range is symmetric about world x 0, not about the start: a start x of 3 gives a
			// limit of 17, so pacing spans -17 to 17.
			this.limitPositionX = GetStartPOS().x + LIMIT_X;
		}

		return this.limitPositionX.Value;
	}

	public override void Start()
	{
		base.Start();

		this.ChoiceTargetFunction = this.ChoiceTargetLogic;

			this.AddUpdateHateForRangeAndFunction(0.5f, (BattleData bd) =>
				{
					// Hate goes to players only.
					return bd.IsPlayer ? 1 : 0;
				}
			);

		if (this.GetStarted == false)
			{
			// Set only before the first start, so a later Start keeps the original position.
			this.SetStartPOS( base.GetMyPosition());
			}
	}

    protected override void OnActiveActionEnd()
	{
		SwitchMoveMode(MOVEMODE.DASH);

		this.ActiveActionEnd();
	}

	protected virtual void InitSetMoveState()
	{
		this.SetDirection(UnityEngine.Random.Range(0, 2));
	}

	private void Move()
	{
		Vector3 pos = GetMyPosition();
		float  limitPositionX = GetLimitPositionX();

		// 画面端でターンさせる
		if ((pos.x <= -limitPositionX) || (limitPositionX <= pos.x))
		{
			// ターンモードへ
			this.Turnaround();
		}
		else
		{
			// x is +limit for direction 0 and -limit for 1; z is the negated drift from the start
			// lane, e.g. -2 at z 6 with a start z of 4.
			Vector3 destination = new Vector3( limitPositionX * ((this.GetDirection == 0) ? 1f : -1f), 0f, (GetMyPosition().z - GetStartPOS().z) * -1);

			ActivateMoveAI( destination, GetMyPosition(), 0.3f);
		}
	}

	private void Turnaround()
	{
		// Steps 3 units against the current direction, then flips it.
		int diretction = this.GetDirection;

		// 反対側へ移動
		ActivateMoveAI( new Vector3( 3f * ((diretction == 0) ? -1 : 1), 0f, 0f), GetMyPosition(), 1.0f);

		// 方向を反転
		this.SetDirection((diretction == 0) ? 1 : 0);
	}

	private void ActiveActionEnd()
	{
		if (m_waitRequest)
		{
			// The wait set after an attack uses up one action end.
			ActivateWaitAI(3);
			m_waitRequest = false;
			return;
		}

		if (this.GetStarted == false)
		{
			// 起動時、右か左に向く
			this.ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.3f));
			// Random.Range with ints excludes 2, so the direction is 0 or 1.
			this.InitSetMoveState();
			this.SetStarted(true);
			return;
		}

		// 攻撃時
		if ((this.TargetObject != null) && (this.TargetDistance < 5f))
		{
			// 背後側ならターン
			if (this.IsBehind() == true)
			{
				// ターンモードへ
				this.Turnaround();
				return;
			}
			else
			{
				if( IsInAttackArea(TargetObject.CachedTransform.position))
				{
					this.ActivateSkillAttackAI(AISKILL.SLOT_01);
					this.m_waitRequest = true;
					return;
				}
			}
		}

		// 通常移動
		this.Move();
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
	}

	private bool IsInAttackArea(Vector3 targetPos)
	{
		float limitPositionX = this.GetLimitPositionX();
		// The target must be within 2 in z and within limit plus 5 in x, e.g. -22 to 22 for a
		// limit of 17.
		bool zWrite    = Vector3.Distance(new Vector3(0, 0, CachedTransform.position.z), new Vector3(0, 0, targetPos.z)) <= LIMIT_Z;
		bool insideLeft = targetPos.x >= (limitPositionX + ATTACK_DISTANCE) * -1;
		bool insideRight = targetPos.x <= (limitPositionX + ATTACK_DISTANCE);

		return zWrite && insideLeft && insideRight;
	}



	private BattleData GetClosestPlayerInPath()
	{
		BattleData battleData = null;
		float dist = float.MaxValue;
		// Scans every character for the nearest player inside the attack area; returns null if
		// there is none.
		foreach (BattleData bd in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
		{
			if (bd == null)
			{
				continue;
			}

			if (bd.IsPlayer == false)
			{
				continue;
			}

			if (!this.IsInAttackArea(bd.CachedTransform.position))
			{
				continue;
			}

			float targetDist = Vector3.Distance(CachedTransform.position, bd.CachedTransform.position);
			if (targetDist < dist)
			{
				dist = targetDist;
				battleData = bd;
			}
		}
		return battleData;
	}

	/// <summary>
	/// Only the single nearest in-area player passes, and the scan runs again for each candidate.
	/// </summary>
	protected bool ChoiceTargetLogic( BattleData targetBattleData)
	{
		if (targetBattleData == null)
		{
			return false;
		}

		// 自分自身では無いか確認
		if (targetBattleData.gameObject == gameObject)
		{
			return false;
		}

		// 破壊可能オブジェクト
		if (targetBattleData.IsDestructionObject)
		{
			return false;
		}

		// 通常攻撃
		return targetBattleData.IsPlayer && !targetBattleData.IsDead && this.GetClosestPlayerInPath() == targetBattleData;
	}
}
