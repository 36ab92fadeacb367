/*
 * Skill action that does its work at setup. Because the factory calls SetAttackParam on creation,
 * the skill's next action data is registered with the multiple-skill controller for limitTime, and
 * this action then stops itself. Firing does nothing and reports success.
 */
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState {
	/// <summary>
	/// 時間制限マルチスキルアクション
	/// 指定スキルを時間制限付きのマルチスキルとして登録します
	/// </summary>
	public class TimeRestrictionSecondaryAction : SkillAction {
		/// <summary>
		/// 時間制限マルチスキルアクション
		/// </summary>
		public TimeRestrictionSecondaryAction(BattleData battleData) : base(battleData) {
			
		}
		
        /// <summary>
        /// スキルアクションを設定します
        /// </summary>
        /// <param name='attackParam'>
        /// 設定するアタックパラメータ
        /// </param>
		public override void SetAttackParam(AttackParameter attackParam) {
			base.SetAttackParam(attackParam);
			
			// Registration is skipped when a controller or the skill data is missing, but the
			// action still stops itself.
			if (battleData != null && battleData.MultipleSkillCtrl != null && this.AttackParam.SkillData != null) {
	            SKILL_ACTION_DATA data = this.AttackParam.SkillActionData;
	            uint serverSkillId = SkillTableHelper.IdForServer(this.AttackParam.SkillData);
		        battleData.MultipleSkillCtrl.AddTimeLimitMultipleSkillAction(serverSkillId, data.nextSkillActionData, data.limitTime);
			}
            // 自身は無効にする
            this.StopAction();
            this.EndSkillAction();
		}
		
		/// <summary>
		/// スキル発動
		/// </summary>
		public override bool FireSkillAction() {
			// なにもしない
			return true;
		}
	}
}
