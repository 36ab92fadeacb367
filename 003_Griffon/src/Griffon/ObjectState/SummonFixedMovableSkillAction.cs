/*
 * Skill action for a summon that moves with its owner for a fixed time. Firing locks the owner's
 * facing, starts movement at the skill's speed and counts down limitTime, switching between idle
 * and move animations each frame. The controlling client also asks the network to spawn the summon
 * and, for players, listens for the summon vanishing so it can end early. Dispose undoes the
 * movement, the direction lock, the summoned objects and the subscription.
 */
using Game.Manager;
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

namespace Griffon.ObjectState {
	/// <summary>
	/// 移動スキル
	/// </summary>
	public class SummonFixedMovableSkillAction : SkillAction {
		/// <summary>
		/// スキルアクションタイム
		/// </summary>
		private float actionTime;
		private uint idleAcionID;
		private uint moveAcionID;

		/// <summary>
		/// 移動スキル
		/// </summary>
		public SummonFixedMovableSkillAction(BattleData battleData)	: base(battleData) {}

		/// <summary>
		/// スキル発動
		/// </summary>
		public override bool FireSkillAction() {
			if (base.FireSkillAction() == false) {
				return false;
			}
			// IsDone becomes true once this reaches zero. For example, with limitTime 5 the value
			// drops by Time.deltaTime each frame until about five seconds have passed.
			actionTime = AttackParam.SkillActionData.limitTime;

			// locationSummon初期化
			battleData.StateCtrl.IsFixedObjectDirectionForSkillAction = true;	// 方向固定
			battleData.StateCtrl.LockedDirection = battleData.Direction;	// 方向固定先
			battleData.StateCtrl.DirectRotate( battleData.GetAngleFromDirection() );	// 方向固定角度で毎フレーム再回転のため、即実行
			battleData.MoveCtrl.RequestMovableSkillMove( AttackParam.SkillActionData.moveSpeed );	// locationSummonはmovableSkillで移動する

			// The synchro action is started here because this class ignores collision events.
			PlaySynchroSkillAction(CRITERION_TYPE.TRIGGER, Vector3.zero, 0, 0, 0, 0);

			idleAcionID = AttackParam.SkillActionData.actionId;
			moveAcionID = SkillActionTableHelper.GetExtendSkillAction( AttackParam.SkillActionData );
			// Zero turns off the move animation; UpdateAction then leaves the current animation
			// alone while moving.
			if (ExistAction(moveAcionID) == false) {
				moveAcionID = 0;
			}

			
			// Clients that do not control this character stop here, so only the owner spawns the
			// summon and subscribes to its removal.
			if (CharaManager.GetInstance().IsUnderControl(battleData.ObjectID) == false) {
				return true;
			}
			
			Vector3 position = battleData.CachedTransform.position;
			
			battleData.NetworkSkillCtrl.OnSummonFromSkill(AttackParam.SkillID, AttackParam.SkillActionData, position);
			
			if (battleData.IsPlayer) {
				PlayerBattleData player = battleData as PlayerBattleData;
				player.OnVanishSkillObject += OnVanishSkillObject;
			}
			return true;
		}
		private void OnVanishSkillObject( AIPlayerSummonBase summonAI ) {
			if ( summonAI.battleData.IsMob == true ) {
				// MOBだけ
				MobBattleData mobData = (summonAI.battleData as MobBattleData);
				if ( mobData.ParentObjectID == battleData.ObjectID ) {
					// 同じプレイヤーが消したならスキルを止める
					actionTime = 0;
					StopAction();
					EndSkillAction();
				}
			}
		}
		
        /// <summary>
        /// スキルアクション内専用
        /// 他のスキルアクションの会話で、頼んでないのに当たり判定が来るケースで、何もしないことで成立させています。
        /// </summary>
        public override void onCollisionAppear(CRITERION_TYPE type, Vector3 offset, float time, float width,
													float height, int id) {}
		
		
		/// <summary>
		/// 更新
		/// </summary>
		public override void onUpdate() {
			base.onUpdate();
			
			// The countdown runs only while time remains, so after it expires or an early vanish
			// zeroes it, later updates do nothing.
			if (actionTime > 0) {
				actionTime -= Time.deltaTime;
				if (actionTime <= 0) {
					StopAction();
					EndSkillAction();
				} else {
					UpdateAction();
				}
			}
		}
		private void UpdateAction() {
			if (battleData.MoveCtrl.IsMoving) {
				if (moveAcionID != 0 && IsPlayingAction(moveAcionID) == false) {
					PlayAction(moveAcionID);
				}
			} else {
				if (IsPlayingAction(idleAcionID) == false) {
					PlayAction(idleAcionID);
				}
			}
		}

		/// <summary>
		/// 終了判定
		/// </summary>
		public override bool IsDone() {
			return (actionTime <= 0);
		}
		public override void Dispose() {
			base.Dispose();
			
			battleData.MoveCtrl.RequestStopMove();
			battleData.StateCtrl.IsFixedObjectDirectionForSkillAction = false;
			
			PlayerBattleData playerBattleData = battleData as PlayerBattleData;
			if (playerBattleData != null) {
				playerBattleData.RemoveAllSummonSkillObject();
			}
			// Removing a handler that was never added has no effect, so this also works when the
			// subscription was skipped.
			if (battleData != null && battleData.IsPlayer == true) {
				PlayerBattleData player = battleData as PlayerBattleData;
				player.OnVanishSkillObject -= OnVanishSkillObject;
			}
		}
	}
}
