/*
 * Adds catch handling to a skill action. A hit from this action's own data records the caught
 * target and raises OnCatch. For CATCH actions, targets that are invincible or being blown off
 * cannot be caught.
 */
namespace Griffon.ObjectState
{
	using System;
	using UnityEngine;
	using Game.Manager;
	using DAMAGE_DATA = GriffonData.DAMAGE_DATA;
	using SKILL_ACTION_TYPE = Solleren.Griffon.Network.SKILL_ACTION_TYPE;

	/// <summary>
	/// キャッチを行うスキルアクションクラス
	/// キャッチ成功時(同期したスキルアクションにおいて)に、専用の通知処理を行いたい場合は
	/// OnCatchにデリゲートを登録してください。
	/// </summary>
	public class CatchSkillAction : SkillAction
	{
		/// <summary>
		/// Invoked only when non-null; CombinationSkill subscribes here to advance its combo after
		/// a successful catch.
		/// </summary>
		public Action<DAMAGE_DATA> OnCatch; // キャッチ通知リスナー
		
		public CatchSkillAction( BattleData battleData ) 
		: base( battleData )
		{	
		}
		
		public override void onAttackHit(DAMAGE_DATA damage)
		{
			base.onAttackHit(damage);

			// キャッチのイベント通知
			if( damage.skillActionData.id == AttackParam.SkillActionData.id &&
			    OnCatch != null )
			{
				// キャッチ情報を記憶
				battleData.privateFlag.setCatchData( damage.targetUID , damage.appearAbnormalID );

				// キャッチ成功情報通知
				OnCatch.Invoke( damage );
			}
		}

		public override bool isSkillHitTarget(BattleData target)
		{
			// キャッチ先がターゲットにならないオブジェクトの場合は終了
			bool isHit = base.isSkillHitTarget( target );
			if( !isHit )
			{
				return false;
			}
			// 相手がキャッチされない状態の場合は終了
			if( AttackParam.SkillActionData.skillType == SKILL_ACTION_TYPE.CATCH )
			{
				if( target.ConditionCtrl.IsInvincible() || target.ConditionCtrl.IsActiveBlowOff() )
				{
					return false;
				}
			}

			return true;
		}
	}
}
