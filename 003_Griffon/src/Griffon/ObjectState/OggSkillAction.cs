/*
 * Charges forward as a catch action. On fire it records the facing direction and a destination
 * moveRange ahead, then starts movement at moveSpeed. Each update stops the charge when limitTime
 * runs out or the object passes the destination. A hit also stops movement before the base catch
 * handling runs.
 */
namespace Griffon.ObjectState
{
	using System;

	using UnityEngine;

	using GriffonData;

	/// <summary>
	/// 前方へ突進してキャッチするスキルアクション
	/// </summary>
	public class OggSkillAction : CatchSkillAction
	{
		public OggSkillAction( BattleData battleData ) : base( battleData ) { }
		
		private Vector3 m_oggTargetPosition = Vector3.zero;
		private Vector3 m_oggTargetVector = Vector3.zero;
		private float hitWaitTime = 0.0f;

		/// <summary>
		/// アクションの再生処理
		/// </summary>
		public override bool FireSkillAction()
		{
			SKILL_ACTION_DATA skillActionData = AttackParam.SkillActionData;

			// Set before the base fire, so the timer is ready even if firing fails.
			hitWaitTime = skillActionData.limitTime;

			if( base.FireSkillAction() )
			{
				m_oggTargetVector = CachedTransform.forward;
				// Example: at (0,0,0) facing +z with moveRange 5, the destination is (0,0,5).
				m_oggTargetPosition = CachedTransform.position + ( m_oggTargetVector * skillActionData.moveRange );

				battleData.StateCtrl.MoveVector = m_oggTargetVector;
				battleData.MoveCtrl.RequestOggMove( skillActionData.moveSpeed );

				return true;
			}

			return false;
		}
		
		public override void onActionEnd()
		{
			battleData.MoveCtrl.RequestStopMove();

			base.onActionEnd();
		}

		/// <summary>
		/// アクションに対してコンソールから続けて欲しいというアポ
		/// </summary>
		/// <returns></returns>
		public override bool ContinueSkillAction()
		{
			// Always refuses to continue the action.
			return false;
		}
		
		/// <summary>
		/// 更新処理
		/// </summary>
		public override void onUpdate()
		{
			// The base onUpdate is not called, so only MoveUpdate runs each frame.
			MoveUpdate();
		}

		public void MoveUpdate()
		{
			hitWaitTime -= Time.deltaTime;

			if( hitWaitTime < 0.0f )
			{
				battleData.MoveCtrl.RequestStopMove();
				StopAction();
			}

			var v = m_oggTargetPosition - CachedTransform.position;
			// A negative dot product means the destination now lies behind the charge direction.
			// For example, at (0,0,6) with the destination at (0,0,5), the dot product is -1.
			var b = Vector3.Dot( m_oggTargetVector , v ) < 0.0f;
			if( b )
			{
				battleData.MoveCtrl.RequestStopMove();
				StopAction();
				return;
			}
		}

		public override void onAttackHit(DAMAGE_DATA damage)
		{
			battleData.MoveCtrl.RequestStopMove();
			base.onAttackHit(damage);
		}

		public override bool isSkillHitTarget(BattleData target)
		{
			// スキルタイプが特定タイプだけにターゲットを絞ったタイプかを判定

			// 特殊な攻撃形態
			if( SkillActionTableHelper.IsTargetOnly( AttackParam.SkillActionData ) )
			{
				// Target-only steps hit just the stored ActionTargetData, and this skips the catch
				// filters in CatchSkillAction.
				return target.Equals(ActionTargetData);
			}
			else
			{
				return battleData.IsTarget( AttackParam.SkillActionData, target );
			}
		}
	}
}
