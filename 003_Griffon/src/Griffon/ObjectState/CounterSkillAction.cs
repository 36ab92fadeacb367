/*
 * Loops for the step's limit time while listening for damage on its owner. Damage from any other
 * object sets a flag that isDamaged exposes. The end of the loop ends the action.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;
	using Game.Manager;
	using GriffonData;

	/// <summary>
	/// 受けた攻撃を反射して返すスキルアクション
	/// </summary>
	public class CounterSkillAction : LoopSkillAction
	{
		private bool isCounterInvocation;

		public CounterSkillAction( BattleData battleData ) 
		: base( battleData )
		{
			// 削除コールバック登録
			if( battleData != null )
			{
				// The handler stays subscribed until Dispose removes it from DamageCtrl.
				battleData.DamageCtrl.OnReceiveDamage += OnRecvDamage;
			}
		}
		
		/// <summary>
		/// 処理の終了
		/// </summary>
		public override void Dispose()
		{
			// 削除コールバック削除
			if( battleData != null )
			{
				battleData.DamageCtrl.OnReceiveDamage -= OnRecvDamage;
			}

			base.Dispose();
		}

		/// <summary>
		/// スキルハッシュの実行処理
		/// </summary>
		/// <returns></returns>
		public override bool FireSkillAction()
		{
			// ターゲットの情報を別キャラから
			PlaySynchroSkillAction( CRITERION_TYPE.TRIGGER, Vector3.zero, 0.0f, 0.0f, 0.0f, 0 );

			return base.FireSkillAction();
		}
		
		/// <summary>
		/// ダメージを受けた時の通知処理
		/// </summary>
		/// <param name="damage"></param>
		private void OnRecvDamage( uint attackerUID, SKILL_ACTION_DATA skill )
		{
			// Damage that comes from this object itself does not trigger the counter.
			if( attackerUID != battleData.ObjectID )
			{
				isCounterInvocation = true;
			}
		}
		
		/// <summary>
		/// カウンターを発動するか
		/// </summary>
		/// <returns></returns>
		public override bool isDamaged()
		{
			// Stays true once set, since nothing in this class resets it.
			return isCounterInvocation;
		}
			
		/// <summary>
		/// ループ最終工程通知
		/// </summary>
		protected override void OnLoopFinish()
		{
			base.OnLoopFinish();
			
			// カウンター終了
			EndSkillAction();
		}		
	}
}
