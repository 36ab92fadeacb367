/*
 * State that runs a locally controlled skill. Restart stores the SkillExtend and schedules Init;
 * Init fires the skill and switches the update function to observe; observe ends the state once
 * the skill reports done. OnUpdate forwards each frame to the skill, and both ending the state and
 * Dispose dispose the current skill.
 */
using UnityEngine;
using Game.Manager;
using GriffonData;
using SKILL_TYPE = Solleren.Griffon.Network.SKILL_TYPE;

namespace Griffon.ObjectState {
	/// <summary>
	/// スキル攻撃時
	/// </summary>
	public class SkillAttack : ObjectStateBase {
		/// <summary>
		/// スキル
		/// </summary>
		private SkillBase m_skill = null;
		
		/// <summary>
		/// Set by Restart; it stays null when the extend passed in is not a SkillExtend.
		/// </summary>
		private SkillExtend stateData = null;
		
		public SkillAttack() : base() {}
		/// <summary>
		/// stateタイプ
		/// </summary>
		/// <value>The type of me.</value>
		public override OBJECT_STATE StateType {
			get {
				return(OBJECT_STATE.SP_ATK);
			}
		}

        /// <summary>
        /// Only one case is refused: a capture skill cannot be replaced by another capture skill.
        /// Any extend that is not a SkillExtend may overwrite.
        /// </summary>
        public bool CanOverWrite(ObjectStateExtend extend)
        {
            SkillExtend skill = extend as SkillExtend;
            if (skill == null)
            {
                return true;
            }

            if (stateData.GetSkill().skillType == SKILL_TYPE.CAPTURE &&
                skill.GetSkill().skillType == SKILL_TYPE.CAPTURE)
            {
                return false;
            }

            return true;
        }

        public override void requestPresedSkillEnd()
        {
			m_skill.requestPresedSkillEnd();
        }
		
		/// <summary>
		/// コールドリスタート
		/// </summary>
		public override void Restart(ObjectStateExtend extend) {
			SetUpdateFunction(new System.Action(Init));
			
			stateData = extend as SkillExtend;
		}
		
		/// <summary>
		/// 破棄
		/// [override]
		/// </summary>
		public override void Dispose() {
			base.Dispose();
			EndSkill();
		}
		
		/// <summary>
		/// スキル終了
		/// </summary>
		public void EndSkill() {
			if(m_skill != null) {
				m_skill.Dispose();
				m_skill = null;
			}
		}

		/// <summary>
		/// 更新
		/// </summary>
		protected override void OnUpdate() {
			if (m_skill != null) {
				m_skill.OnUpdate();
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
			EndSkill();
			base.requestEndState();
		}

		/// <summary>
		/// 攻撃する
		/// </summary>
		private bool FireSkill() {
			// The previous skill is disposed before a new one is made, so the state holds only one
			// skill at a time.
			EndSkill();
            // A target object takes priority; the target position is used only when there is no
            // object.
            if (stateData.GetTargetObject() == null)
            {
                m_skill = SkillBase.MakeSkill(this.battleData, this.stateData.GetSkill(), this.stateData.GetTargetPosition());
            }
            else
            {
                m_skill = SkillBase.MakeSkill(this.battleData, this.stateData.GetSkill(), this.stateData.GetTargetObject());
            }
			if(m_skill == null) {
				return(false);
			}

			// Index 0 is used when the extend names no specific skill action.
			int skillActionIndex = 0;
			SKILL_ACTION_DATA skillActionData = stateData.GetSkillAction();
			if(skillActionData != null) {
				skillActionIndex = SkillTableHelper.GetSkillActionIndex(stateData.GetSkill(), skillActionData);
			}
			return (m_skill.FireSkill(skillActionIndex));
		}
		
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init() {
			if(stateData.GetSkill() == null) {
				requestEndState();
				return;
			}
			
			// The result is not checked. If no skill was made, m_skill stays null and observe ends
			// the state on the next update through IsSkillDone.
			FireSkill();
			
			SetUpdateFunction(new System.Action(observe));
		}
		
		/// <summary>
		/// スキル完了判定
		/// </summary>
		private bool IsSkillDone() {
			return (m_skill == null || m_skill.IsDone());
		}
		
		/// <summary>
		/// 状態監視
		/// </summary>
		public void observe() {
			if(IsSkillDone()) {
				requestEndState();
			}
		}

		public SkillBase GetSkill()
		{
			return m_skill;
		}
	}
}
