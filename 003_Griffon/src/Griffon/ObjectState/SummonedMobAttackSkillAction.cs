/*
 * Player-only skill action that, after firing normally, releases the skill slot object of the slot
 * holding this skill, unless that slot is the wing slot.
 */
using UnityEngine;

namespace Griffon.ObjectState {
	public class SummonedMobAttackSkillAction : SkillAction {
		
		// ユーザー
		private PlayerBattleData m_playerBattleData;
		
		/// <summary>
		/// SummonedMobAttackSkillActionオブジェクトを初期化します
		/// </summary>
		/// <param name='battleData'>
		/// バトルデータ
		/// </param>
		public SummonedMobAttackSkillAction(BattleData battleData) : base(battleData) {
			// A non-player owner is logged and left without a player reference.
			if (battleData.IsPlayer == false) {
				Logger.Error("Only player can do summoned mob attack");
				return;
			}
			
			m_playerBattleData = (PlayerBattleData)battleData;
		}
		
		/// <summary>
		/// スキル発動
		/// </summary>
		public override bool FireSkillAction() {
			// The slot is released whatever the base firing returned, and that result is passed
			// through unchanged.
			bool isSuccessed = base.FireSkillAction();
			
			// スロットを解除する
			byte slot = m_playerBattleData.GetSkillSlotFromServerId(this.AttackParam.SkillID);
			if (slot == (byte)PlayerBattleData.SKILL_SLOT_TYPE.WING) {
				return (isSuccessed);
			}
			
			m_playerBattleData.FireSkillSlotObjectFromSlot(slot);
			return (isSuccessed);
		}
	}
}
