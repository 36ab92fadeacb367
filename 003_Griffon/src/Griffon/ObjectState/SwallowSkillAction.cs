using UnityEngine;
using Game.Manager;

namespace Griffon.ObjectState {
	/// <summary>
	/// 補食
	/// </summary>
	public class SwallowSkillAction : SkillAction {
		/// <summary>
		/// 残り時間
		/// </summary>
		private float lifeTime;

		/// <summary>
		/// キャッチ
		/// </summary>
		public SwallowSkillAction(BattleData battleData) : base(battleData) {
		}

		/// <summary>
		/// スキルターゲット
		/// </summary>
		/// <value>The action target data.</value>
		public override BattleData ActionTargetData { get; set; }

		/// <summary>
		/// スキル発動
		/// </summary>
		public override bool FireSkillAction() {
			// The target comes from the catch flag; with no caught object the skill fails before
			// anything is sent.
			ActionTargetData = CharaManager.GetInstance().GetCharacterData(battleData.privateFlag.getCatchObjectID());
			if (ActionTargetData == null) {
				Logger.Error("Clutched object not found");
				return (false);
			}

			lifeTime = AttackParam.SkillActionData.limitTime;
			return (base.FireSkillAction());
		}

		/// <summary>
		/// ターゲット判定
		/// </summary>
		/// <returns><c>true</c>, if skill hit target was isd, <c>false</c> otherwise.</returns>
		/// <param name="target">Target.</param>
		public override bool isSkillHitTarget(BattleData target) {
			// The target must pass the normal check and also be the swallowed character.
			if (base.isSkillHitTarget(target) == false) {
				return false;
			}

			return (target.Equals(ActionTargetData));
		}

		/// <summary>
		/// 更新
		/// [override]
		/// </summary>
		public override void onUpdate() {
			base.onUpdate();
			// A dead target or the end of limitTime clears the target and stops the action.
			if ((ActionTargetData != null) && (ActionTargetData.IsDead)) {
				ActionTargetData = null;
				StopAction();
				return;
			}

			lifeTime -= Time.deltaTime;
			if (lifeTime < 0) {
				ActionTargetData = null;
				StopAction();
				return;
			}
		}
	}
}
