using System;
using UnityEngine;

public class NPC_00000001 : NpcAIBase
{
	private bool m_waitRequest = false;
	private bool m_attacked = false;
	private float m_countTime=0;
	private bool m_attackFlag=false;//was attacked? recently or already?
	private bool m_connectionFrag=false;//stop for a time or not
	private Vector3 m_lastPos;
	/// <summary>
	/// Backdated by the timeout on first contact, so the first collision passes the check at once.
	/// </summary>
	private DateTime ? m_collisionTime = null;
	private int m_collisionTimeout = 1;

	public NPC_00000001()
	{
	}

	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsNearestMobOrPlayer;

		// NPC hate is updated over range with a value of 5.
		AddNpcUpdateHateForRange(0.5f,5);
	}

	protected override void Update()
	{
		base.Update ();
		m_countTime+=Time.deltaTime;
	}

	protected override void OnActiveActionEnd()
	{
		if (TargetObject != null) {
			// Set when the NPC stalls; the next action end then uses the skill rather than the
			// normal attack.
			if (m_connectionFrag == true) {
				Destructive_object ();
			} else {
				EnemyAttack ();
			}
		}else {
			EnemyStandby();
		}
	}
	public void Destructive_object(){
		//use Skill 
		ActivateSkill ();
		m_connectionFrag=false;
		// m_attackFlag blocks another stall detection on the turn right after a skill.
		m_attackFlag=true;
	}

	protected override void EnemyAttack()
	{
		Vector3 vect = GetAbsTargetVector();

		if (TargetObject.IsPlayer) {
			if (TargetDistance < 4) {
				ActivateWaitAI (UnityEngine.Random.Range (0.8f, 1.0f));
			} else {
				// The squared distance since the last turn; below 0.04 means it moved less than
				// 0.2.
				float moveDistance = (m_lastPos - CachedTransform.position).sqrMagnitude;
				//barely moved since the last check and flag is false
				if (m_attackFlag == false && moveDistance < 0.04f) {
					//wait for a moment (connectTime)
					ActivateWaitAI (0.2f);
					//switch to Destructive_object mode
					m_connectionFrag = true;
				} else {
					ActivateKeepRangeAI (3.0f, 1.5f, false, UnityEngine.Random.Range (0.1f, 0.5f));
					//continue attack path mode
					m_attackFlag = false;
				}
			}
		} else {
			if (m_waitRequest == true || m_attacked == true) {

				float time = 0.5f;
				// After a hit it waits 1.5 to 2 rather than 0.5 to 1.
				if (m_attacked == true) {
					time++;
				}

				ActivateWaitAI (UnityEngine.Random.Range (time, time + 0.5f));
				m_waitRequest = false;
				m_attacked = false;
				return;
			}

			if (TargetDistance < 3) {
				if (vect.z < 1.5f) {

					ActivateSkill ();
					m_waitRequest = true;
					//do skill at atack phase
					m_attackFlag = true;
				} else {
					ActivateKeepRangeAI (2.5f, 1.0f, false, UnityEngine.Random.Range (1.5f, 2.0f));
					m_waitRequest = true;

				}
			} else {
				float moveDistance = (m_lastPos - CachedTransform.position).sqrMagnitude;
				//barely moved since the last check and flag is false
				if (m_attackFlag == false && moveDistance < 0.04f) {
					//wait for a moment (connectTime)
					ActivateWaitAI (0.2f);
					//switch to Destructive_object mode
					m_connectionFrag = true;
					m_attackFlag = false;
					//flag false
				}
				else {
					ActivateKeepRangeAI (2.5f, 1.0f, false, UnityEngine.Random.Range (0.5f, 1.0f));
					//flag false
					m_attackFlag = false;

				}
			}
		}
		// Updated only when EnemyAttack runs, so the stall check compares positions one turn
		// apart.
		m_lastPos = CachedTransform.position;
	}
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
	}

	protected override void OnDamage( uint attackerUID, uint damage )
	{
		AddHate( attackerUID, (int)damage );	
	}

	//when get hit by obstacle don`t stop player moving and return escape vector
	public override void OnControllerColliderHit( ControllerColliderHit col )
	{
		//最初に接触したことを記録
		if (!m_collisionTime.HasValue) {
			m_collisionTime = DateTime.Now.AddSeconds (-m_collisionTimeout);
		}
		//接触を始めた時間からの経過秒数を求める
		TimeSpan ts = DateTime.Now.Subtract (m_collisionTime.Value);
		//既定以上の継続的な衝突が発生したら、原点側へ斜めに移動させる
		if (ts.TotalSeconds >= m_collisionTimeout) {
			m_collisionTime = DateTime.Now;
			StopActiveAction ();
			Vector3 vect = GetMyPosition ();
			// Each axis sign is chosen to point toward the origin; a value of exactly 0 moves in
			// the + direction.
			float zDirection = vect.z > 0 ? -1 : 1;
			float xDirection = vect.x > 0 ? -1 : 1;
			ActivateMoveAI (new Vector3 (xDirection, 0f, zDirection), vect, 1.0f);
		}
	}
}
