/*
 * Runs one skill action on a battle character. CreateSkillAction picks a subclass by the skill
 * action type and hands it the attack parameters; the caller then fires, updates and finally
 * disposes it. Firing registers the attack with the hit controller, plays the animation and
 * reports the start over the network. Collision events from the animation open hit areas, optional
 * anti-bullet walls and at most one synchro action. Subclasses override the target, timing and
 * collision hooks, while this base pairs the skill condition reference taken in SetAttackParam
 * with the one released in Dispose.
 */
using UnityEngine;
using System;
using Solleren.Griffon.Network;
using GriffonData;

namespace Griffon.ObjectState {
	/// <summary>
	/// スキルアクション
	/// </summary>
	public class SkillAction : ObjectAction {
		/// <summary>
		/// シンクロアクション
		/// </summary>
		private SkillAction synchroSkillAction;

		/// <summary>
		/// スキルアクション
		/// </summary>
		public SkillAction(BattleData batleData)
			: base(batleData) {
		}

		/// <summary>
		/// アタックパラメタ
		/// </summary>
		/// <value>The attack parameter.</value>
		public AttackParameter AttackParam { get; private set; }

		/// <summary>
		/// スキルターゲット
		/// </summary>
		/// <value>The action target data.</value>
		public virtual BattleData ActionTargetData {
			// The base class keeps no target: the getter always yields null and the setter
			// discards the value, so only subclasses that override this property carry a target.
			get {
				return (null);
			}
			set {
			}
		}

		/// <summary>
		/// スキルアクション位置
		/// </summary>
		/// <value>The action target position.</value>
		public virtual Vector3? ActionTargetPosition {
			// Despite the nullable type, the base getter returns Vector3.zero rather than null,
			// and assignments are ignored.
			get {
				return (Vector3.zero);
			}
			set {
			}
		}

		/// <summary>
		/// 起動中のフラグ
		/// </summary>
		/// <value><c>true</c> if this instance is time control; otherwise, <c>false</c>.</value>
		public bool IsTimeControl { get; set; }

		/// <summary>
		/// アタックパラメタ設定
		/// </summary>
		/// <param name="attackParam">Attack parameter.</param>
		public virtual void SetAttackParam(AttackParameter attackParam) {
			AttackParam = attackParam;
			// Each call adds one reference to the skill condition and Dispose removes one, so
			// every SetAttackParam needs a matching Dispose.
			AttackParam.SkillSelfCondition.AddReference();
		}

		/// <summary>
		/// スキル発動
		/// </summary>
		public override bool FireSkillAction() {
			uint actionId = AttackParam.SkillActionData.actionId;
            // The attack is registered with the hit controller before the action plays, so
            // collision events raised by the animation find it; the network is told only when the
            // action ID was found.
            if (battleData.HitCtrl != null)
            {
			    battleData.HitCtrl.requestAttack(this);
            }
			if (!PlayAction(actionId)) {
				Logger.Error(string.Format("ActionID not found : {0} id({1})", gameObject.name, actionId));
				return (false);
			}

			// NWにスキルアクションを送信
			SendSkillAction((ctrl) => {
				ctrl.onActionStart(AttackParam.SkillID, AttackParam.SkillActionData);
			});

			return (true);
		}

		/// <summary>
		/// 続きのスキルアクション
		/// </summary>
		public virtual bool ContinueSkillAction() {
			return (false);
		}

		/// <summary>
		/// 破棄
		/// </summary>
		public override void Dispose() {
			base.Dispose();

			// The synchro action is owned only through this field, so disposing it here is what
			// ends it.
			if (synchroSkillAction != null) {
				synchroSkillAction.Dispose();
				synchroSkillAction = null;
			}

			EndSkillAction();

			// The null checks let Dispose run on an action whose SetAttackParam never ran.
			if (AttackParam != null && AttackParam.SkillSelfCondition != null) {
				AttackParam.SkillSelfCondition.RemoveReference();
			}
		}

		/// <summary>
		/// スキル終了
		/// </summary>
		protected virtual void EndSkillAction() {
			if (battleData.HitCtrl != null) {
				// While IsTimeControl is set, the registered attack is kept. The flag is cleared
				// either way, so a later call erases it, for example Dispose after onActionEnd.
				if (!IsTimeControl) {
					battleData.HitCtrl.eraseAttack();
				}
				IsTimeControl = false;
			}
		}

		/// <summary>
		/// 終了判定
		/// </summary>
		public virtual bool IsDone() {
			return (!IsPlayingAction());
		}

		/// <summary>
		/// 当たり判定出現
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="time">Time.</param>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		/// <param name="id">Identifier.</param>
		public override void onCollisionAppear(CRITERION_TYPE type, Vector3 offset, float time, float width,
													float height, int id) {
			// The synchro action starts before this action's own hit area, so both appear on the
			// same collision event.
			PlaySynchroSkillAction(type, offset, time, width, height, id);

            if (battleData.HitCtrl != null)
            {
			    battleData.HitCtrl.onCollisionAppear(type, offset, time, width, height);
            }

			if (AttackParam.SkillActionData.antiBullet) {
				// The wall measures width by 10 by height. It is placed at the offset converted
				// from the character's local space to world space, turned to the character's
				// facing, and destroyed after time seconds.
				GameObject wall = ProtectiveWallController.MakeWall(new Vector3(width, 10f, height));
                wall.transform.position = CachedTransform.TransformPoint(offset);
                wall.transform.rotation = CachedTransform.rotation;
				UnityEngine.Object.Destroy(wall, time);
			}
		}

		/// <summary>
		/// アクション終了
		/// </summary>
		public override void onActionEnd() {
			EndSkillAction();
		}

		/// <summary>
		/// スキルアクション生成
		/// </summary>
		/// <returns>The skill action.</returns>
		/// <param name="battleData">Battle data.</param>
		/// <param name="attackParam">Attack parameter.</param>
		public static SkillAction CreateSkillAction(BattleData battleData, AttackParameter attackParam) {
			// A null parameter yields null, which callers such as PlaySynchroSkillAction check
			// for.
			if (attackParam == null) {
				return (null);
			}

			SkillAction skillAction = null;

			// 新しいスキルアクションはここで指定する
			switch (attackParam.SkillActionData.skillType) {
			case SKILL_ACTION_TYPE.RAMPART:
				// シールド

				skillAction = new RampartSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.BULLET:
			case SKILL_ACTION_TYPE.BULLET_FROMTARGET:
			case SKILL_ACTION_TYPE.NORMAL_BULLET_NOT_PENETRATION:

				// 単発弾
				skillAction = new BulletSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.NORMAL_BULLET_BASED_ON_TARGET:
				skillAction = new BulletFromTargetSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.OVERHAUL_GUN:
				// オーバーホールガン

				skillAction = new OggSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.SWALLOW_START:
			case SKILL_ACTION_TYPE.SWALLOW_END:
				// 補食

				skillAction = new SwallowSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.ACTIVATE_SLAP:
				// フック

				skillAction = new ClutchSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.SLICING_SLASH_START:
			case SKILL_ACTION_TYPE.SLICING_SLASH_CUT:
				// スライシングスラッシュ

				skillAction = new PutinSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.THREEWAY_BULLET:
				// スリーウェイバレット
				skillAction = new ThreeWaySkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.SWITCHBACK_BULLET:
				// スイッチバック
				skillAction = new SwitchBackSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.RAPID:
				// ラピッド
				skillAction = new RapidSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.TRAP:
				// トラップ
				skillAction = new TrapSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.CATCH_RETURN:
				// キャッチリターン
				skillAction = new CatchSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.SUPER_CATCH:
				// スーパーキャッチ
				skillAction = new CatchSkillAction(battleData);
				break;
			case SKILL_ACTION_TYPE.CATCH_DEFENSE:
				// カウンターキャッチ
				skillAction = new CounterSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.SUPER_NAKL:
			case SKILL_ACTION_TYPE.SUPER_PRESSED:
				// プレス

				skillAction = new PressedSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.RELOAD:
				// リロード

				skillAction = new LoopSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.HEAVY:
				// ヘビィ

				skillAction = new HeavySkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.SUMMON:
				// サモン

				skillAction = new SummonSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.SUMMONED_MOB_ATTACK:
				// サモンからの攻撃

				skillAction = new SummonedMobAttackSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.MOVABLE:
				// 移動スキル
				skillAction = new MovableSkillAction(battleData);
				break;

			case SKILL_ACTION_TYPE.TIMERESTRICTION_SECONDARY:
				// 時間制限マルチスキルアクション
				skillAction = new TimeRestrictionSecondaryAction(battleData);
				break;

			case SKILL_ACTION_TYPE.LOCATION_SUMMON:
				// サモン
				skillAction = new SummonFixedMovableSkillAction(battleData);
				break;

			// Types not listed fall back to the base class, which only plays the action, registers
			// the attack and reports it.
			default:
				skillAction = new SkillAction(battleData);
				break;
			}

			// SetAttackParam is virtual, so subclass setup such as time-limited registration runs
			// here, at creation, before any call to FireSkillAction.
			skillAction.SetAttackParam(attackParam);

			return (skillAction);
		}

        /// <summary>
        /// ターゲット判定
        /// </summary>
        /// <returns><c>true</c>, if skill hit target was isd, <c>false</c> otherwise.</returns>
        /// <param name="target">Target.</param>
        public virtual bool isSkillHitTarget(BattleData target)
        {
            // Target-only actions hit only their stored ActionTargetData, which the base class
            // never stores. Other actions defer to the owner's target rules for this action data.
            if (SkillActionTableHelper.IsTargetOnly(AttackParam.SkillActionData)) {
                return target.Equals(ActionTargetData);
            }

            return battleData.IsTarget(AttackParam.SkillActionData, target);
        }

		/// <summary>
		/// ダメージ状態
		/// </summary>
		/// <returns><c>true</c> if this instance is damaged; otherwise, <c>false</c>.</returns>
		public virtual bool isDamaged() {
			return (false);
		}
		
		/// <summary>
		/// NWにスキルアクションを送信
		/// </summary>
		/// <param name="onSend">On send.</param>
		protected void SendSkillAction(Action<NetworkSkillController> onSend) {
			// Without a network controller the callback is skipped entirely.
			if (battleData.NetworkSkillCtrl != null) {
				onSend.Invoke(battleData.NetworkSkillCtrl);
			}
		}

		/// <summary>
		/// シンクロアクション起動
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="time">Time.</param>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		/// <param name="id">Identifier.</param>
		protected void PlaySynchroSkillAction(CRITERION_TYPE type, Vector3 offset, float time, float width, float height, int id) {
			// Returns early when no synchro data is defined or one was already started, so
			// repeated collision events create only one synchro action.
			if (AttackParam.SkillActionData.synchroSkillActionData == null) {
				return;
			}
			if (synchroSkillAction != null) {
				return;
			}

			AttackParameter attackParam = new AttackParameter(AttackParam);
			// The new parameter set gets the synchro action data, so the factory picks the
			// subclass for the synchro type rather than this one.
			attackParam.UpdateSkillAction(AttackParam.SkillActionData.synchroSkillActionData);
			synchroSkillAction = CreateSkillAction(battleData, attackParam);
			if (synchroSkillAction == null) {
				return;
			}

			// The synchro action shares this action's target and position and gets the same
			// collision call. If its data also names a synchro action, the chain goes one level
			// deeper.
			synchroSkillAction.ActionTargetData = ActionTargetData;
			synchroSkillAction.ActionTargetPosition = ActionTargetPosition;
			synchroSkillAction.onCollisionAppear(type, offset, time, width, height, id);
		}
	}
}
