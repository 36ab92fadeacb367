using UnityEngine;
using Game.Manager;

namespace Griffon.ObjectState {
	/// <summary>
	/// スイッチバック
	/// </summary>
	public class SwitchBackSkillAction : BulletSkillAction {
		/// <summary>
		/// スイッチバック
		/// </summary>
		public SwitchBackSkillAction(BattleData battleData) : base(battleData) {}

		/// <summary>
		/// アクション当たり判定出現
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="time">Time.</param>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		/// <param name="id">Identifier.</param>
		public override void onCollisionAppear(CRITERION_TYPE type, Vector3 offset, float time, float width,
													float height, int id) {
			PlaySynchroSkillAction(type, offset, time, width, height, id);

			// Only the controlling client creates the switch-back bullet, so other clients do not
			// spawn duplicates.
			if(CharaManager.GetInstance().IsUnderControl(battleData.ObjectID) == false) {
				return;
			}
			BulletController.MakeNetworkSwitchBackBullet(this.battleData, this.AttackParam, offset);
		}
	}
}
