/*
 * Catch action that activates the trap condition when fired, stops its animation once limitTime
 * elapses, and deactivates the condition when disposed.
 */
using UnityEngine;
using Game.Manager;
using GriffonData;

namespace Griffon.ObjectState {
	/// <summary>
	/// トラップ
	/// </summary>
	public class TrapSkillAction : CatchSkillAction {
		/// <summary>
		/// ヒット待ち時間
		/// </summary>
		private float hitWaitTime;

		/// <summary>
		/// トラップ
		/// </summary>
		public TrapSkillAction(BattleData battleData) : base(battleData) {
		}

		/// <summary>
		/// スキル発動
		/// </summary>
		public override bool FireSkillAction() {
			hitWaitTime = AttackParam.SkillActionData.limitTime;
			battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.START_BY_TRAP);
			return (base.FireSkillAction());
		}

		/// <summary>
		/// 更新
		/// </summary>
		public override void onUpdate() {
			base.onUpdate();
			hitWaitTime -= Time.deltaTime;
			// With a limitTime of 0.5, the action stops on the first update after half a second.
			if(hitWaitTime < 0f) {
				StopAction();
			}
		}
		
		
		/// <summary>
		/// 終了
		/// </summary>
		public override void Dispose() {
			// Deactivation runs before the base disposal, matching the activation in
			// FireSkillAction.
			battleData.ConditionCtrl.LocalRequestDeactivate(ConditionAction.START_BY_TRAP);
			base.Dispose();
		}
	}
}
