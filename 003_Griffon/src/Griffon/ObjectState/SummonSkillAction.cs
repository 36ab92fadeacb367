/*
 * Summons at the moment a hit area appears. After starting any synchro action, only the
 * controlling client converts the offset to world space and asks the network skill controller to
 * create the summon there, so the summon is requested once rather than by every client.
 */
using UnityEngine;

namespace Griffon.ObjectState {
	/// <summary>
	/// サモンスキルアクション
	/// </summary>
    public class SummonSkillAction : SkillAction {
		
		/// <summary>
		/// サモンスキルアクション
		/// </summary>
        public SummonSkillAction(BattleData battleData) : base(battleData) {}
        
		/// <summary>
		/// 当たり判定出現
		/// [override]
		/// </summary>
		public override void onCollisionAppear(CRITERION_TYPE type, Vector3 offset, float time, float width,
													float height, int id) {
			PlaySynchroSkillAction(type, offset, time, width, height, id);
			if(CharaManager.GetInstance().IsUnderControl(battleData.ObjectID) == false) {
				return;
			}
			
			// NetworkSkillControllerに生成を伝える（パラメータ付き）
			Vector3 position = this.battleData.transform.TransformPoint(offset);
			this.battleData.NetworkSkillCtrl.OnSummonFromSkill(this.AttackParam.SkillID, this.AttackParam.SkillActionData, position);
		}
	}
}
