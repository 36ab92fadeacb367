using UnityEngine;
using Game.Manager;

namespace Griffon.ObjectState {
	/// <summary>
	/// スキルアクション(リモート)
	/// </summary>
	public class SkillAttackRemote : ObjectStateBase {
		/// <summary>
		/// スキルアクション
		/// </summary>
		private SkillAction m_skillAction = null;

		public SkillAttackRemote() : base() {}

		/// <summary>
		/// stateタイプ
		/// </summary>
		/// <value>The type of me.</value>
		public override OBJECT_STATE StateType {
			get {
				return(OBJECT_STATE.SP_ATK_REMOTE);
			}
		}

		/// <summary>
		/// コールドリスタート
		/// </summary>
		public override void Restart(ObjectStateExtend extend) {
			SetUpdateFunction(new System.Action(Init));

			// Remote skills use the null self condition, so no local condition effects apply to
			// them.
			AttackParameter attackParam = new AttackParameter(
				extend.GetSkill(),
				extend.GetSkillAction(),
				battleData.SkillSelfCtrl.GetNullSkillCondition());
			m_skillAction = SkillAction.CreateSkillAction(battleData, attackParam);
		}
		
		/// <summary>
		/// 破棄
		/// [override]
		/// </summary>
		public override void Dispose() {
			base.Dispose();

			EndSkillAction();
		}
		
		/// <summary>
		/// スキルアクション終了
		/// </summary>
		protected virtual void EndSkillAction() {
			if (m_skillAction != null) {
				m_skillAction.Dispose();
				m_skillAction = null;
			}
		}

		/// <summary>
		/// 更新
		/// </summary>
		protected override void OnUpdate() {
			if (m_skillAction != null) {
				m_skillAction.onUpdate();
			}
		}

		/// <summary>
		/// ステート終了
		/// </summary>
		public override void onStateEnd() {
			requestEndState();
		}
		
		/// <summary>
		/// ステート終了
		/// </summary>
		protected override void requestEndState() {
			EndSkillAction();
			base.requestEndState();
		}

		/// <summary>
		/// 攻撃する
		/// </summary>
		private bool FireSkillAction() {
			if (m_skillAction == null) {
				return (false);
			}
			// A failed fire is ignored here; observe then ends the state once the action reports
			// done.
			return (m_skillAction.FireSkillAction());
		}
		
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init() {
			// If the action could not be created, the state ends at once.
			if(m_skillAction == null) {
				requestEndState();
				return;
			}
			FireSkillAction();
			
			SetUpdateFunction(new System.Action(observe));
		}
		
		/// <summary>
		/// スキル完了判定
		/// </summary>
		private bool IsSkillActionDone() {
			return (m_skillAction == null || m_skillAction.IsDone());
		}
		
		/// <summary>
		/// 状態監視
		/// </summary>
		public void observe() {
			if(IsSkillActionDone()) {
				requestEndState();
			}
		}
	}
}
