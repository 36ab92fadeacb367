/*
 * Collects the damage a character takes within one frame and turns it into state changes, visuals
 * and notifications. ReceiveDamage merges each incoming hit into a shared FrameDamageData. It also
 * fires the damage, knockback and hit delegates, spawns hit and condition effects and starts the
 * white blink. Update then consumes that pending data once per frame: it sets HP from the reported
 * remaining value, chooses the damaged, instant-death or dead handling, and shows damage and
 * recovery numbers before clearing the data. Awake runs before Start, which fetches BattleData and
 * sizes the hitbox; Restart and OnPartResurrection drop any pending data.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Game;
using Griffon.ObjectState;
using GriffonData;

/// <summary>
/// ダメージコントローラ.
/// </summary>
public class DamageController : MonoBehaviour
{
	/// <summary>
	/// Lower bound for the hitbox height, so short characters still get a box at least 2.0 units
	/// tall.
	/// </summary>
	const float DamageBoxMinHeight = 2.0f;

	/// <summary>フレーム単位で計算するダメージデータ.</summary>
	private class FrameDamageData
	{
		/// <summary>攻撃者UID.</summary>
		public uint attackerUID;
		/// <summary>スキルID.</summary>
		public uint skillID;
		/// <summary>ダメージ.</summary>
		public int damage = 0;
		/// <summary>回復ダメージ.</summary>
		public int recover = 0;
		/// <summary>属性ダメージ.</summary>
		public int attributeDamage = 0;
		/// <summary>被弾後の残りHP.</summary>
		public uint lasthp;
		/// <summary>ダメージチェイン数.</summary>
		public int damageChain;
		/// <summary>ダメージ属性.</summary>
		public DAMAGE_ATTRIBUTE_TYPE? attribute;
		/// <summary>ダメージ発生位置.</summary>
		public Vector3 damagePosition;
		/// <summary>異常状態フラグビット.</summary>
		public uint abnormalStatusFlag;
		/// <summary>被ダメージの方向.</summary>
		public DAMAGE_SIDE damageSide;

		/// <summary>ダメージを加算する.</summary>
		/// <param name="frameDamage">フレームダメージ.</param>
		public void AddDamage( int frameDamage )
		{
			// Negative amounts count as healing: AddDamage(-30) adds 30 to recover, while
			// AddDamage(40) adds 40 to damage, so both totals stay non-negative.
			if( 0 > frameDamage ) {
				recover += -frameDamage;
			} else {
				damage += frameDamage;
			}
		}
	}

	/// <summary>被弾判定用のコリジョンをセットアップする。</summary>
	private void SetupDamageBox()
	{
		damageCol.CreateDamageCollision();

		// Centers the box at half the character height so it rises from the pivot, e.g. Height 3
		// gives a center of y 1.5; width and depth are twice BodyRadius.
		damageCol.DamageBox.center = new Vector3( 0, battleData.Height * 0.5f, 0 );

		float minHeight;
		// Uses the larger of Height and the 2.0 minimum: Height 1.2 yields a box 2.0 tall while
		// the center stays at 0.6, so such a box spans y -0.4 to 1.6.
		if (DamageBoxMinHeight < battleData.Height) {
			minHeight = battleData.Height;
		} else {
			minHeight = DamageBoxMinHeight;
		}
		damageCol.DamageBox.size = new Vector3(
			battleData.BodyRadius * 2,
			minHeight,
			battleData.BodyRadius * 2
		);
	}
	#region フィールド

	/// <summary>ダメージ通知デリゲート.</summary>
	public System.Action<uint, uint, SKILL_ACTION_DATA> DamageCB;
	/// <summary>ノックバック通知デリゲート.</summary>
	public System.Action<float, SKILL_ACTION_DATA> RepulsiveForceCB;

	/// <summary>ダメージ受けた時のデリゲート.</summary>
	public System.Action<uint, SKILL_ACTION_DATA> OnReceiveDamage;

	/// <summary>フレーム単位の計算ダメージデータ.</summary>
	private FrameDamageData m_damageData;
	#endregion

	#region public メソッド
	/// <summary>キャラクターデータ.</summary>
	public BattleData battleData
	{
		get;
		set;
	}
	private Transform CachedTransform {
		get;
		set;
	}

	public GameObject parentObject {
		get {
			// Assumes the transform has a parent; CachedTransform is only set in Awake.
			return CachedTransform.parent.gameObject;
		}
	}

	public bool IsDamageCollisionActive() {
		// Reports false when the collision component or its collider is absent, otherwise the
		// collider's enabled flag.
		if( damageCol == null || damageCol.collider == null ) {
			return false;
		} else {
			return damageCol.collider.enabled;
		}
	}

	#endregion

	#region private メソッド
	private DamageCollisionComponent damageCol;

	/// <summary>生成.</summary>
	private void Awake()
	{
		CachedTransform = transform;

		// Adds the damage collision component once and points its MasterDamageController at this
		// controller; SetupDamageBox later relies on damageCol existing.
		if( damageCol == null ) {
			damageCol = DamageCollisionComponent.AddDamageCollision( this.gameObject );
			damageCol.MasterDamageController = this;
		}
	}

	/// <summary>開始.</summary>
	private void Start()
	{
		// BattleData comes from the same GameObject and is only set here; until then ReceiveDamage
		// ignores every hit.
		battleData = this.gameObject.GetComponent< BattleData >();

		SetupDamageBox();
	}

	/// <summary>
	/// ダメージコントローラーをリスタートする.
	/// </summary>
	public void Restart() {
		// Discards any hit data not yet consumed by Update, so nothing received before the restart
		// is shown or applied.
		m_damageData = null;
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		if( m_damageData == null ) {
			return;
		}
		// Net result of all hits merged since the last consume, e.g. damage 100, attributeDamage
		// 20 and recover 30 give 90.
		int finalDamage = m_damageData.damage + m_damageData.attributeDamage - m_damageData.recover;
		// A net of zero leaves m_damageData in place, so its totals carry over and merge with the
		// next hit instead of being shown now.
		if( finalDamage == 0 ) {
			return;
		}

		// HP is taken from the lasthp of the latest hit, not computed from the totals; once the
		// server has reported death it is forced to 0.
		if( !battleData.StateCtrl.isRecvServerDead ) {
			battleData.NowHp = (int)m_damageData.lasthp;
		} else {
			battleData.NowHp = 0;
		}

		// 生存判定.
		if( 0 < battleData.NowHp ) {
			// ダメージの攻撃者データを取得.
			BattleData attacker = CharaManager.GetInstance().GetCharacterData( m_damageData.attackerUID );

			// このキャラクターがスーパーアーマー状態に入っているかどうかの判定.
			if( null != battleData.ConditionCtrl ) {
				// Super armor against this attacker suppresses only the damage reaction; the
				// instant-death check below still runs.
				if( !battleData.ConditionCtrl.IsSuperArmor( attacker ) ) {
					// ダメージ部分に被弾アニメーションをさせる.
					battleData.StateCtrl.RequestState( OBJECT_STATE.DAMAGE, new DamageExtend( m_damageData.damageSide ) );
				}
				// 即死状態にあるならば死亡.
				if( battleData.ConditionCtrl.IsActive( ConditionAction.EX_INSTANT_DEATH ) ) {
					battleData.ConditionCtrl.RequestInstantDeath();
				}
			}
		} else {
			battleData.NowHp = 0;

			// Mob kills by the local player go through the dedicated NPC death request only in
			// quest-style mode or for destruction objects.
			if( battleData.IsMob && m_damageData.attackerUID == CharaManager.GetInstance().SelfObjectID ) {
				if( GameMainObject.GetInstance().IsQuestStyleMode || battleData.IsDestructionObject ) {
					// 撃破数を増やすためのモブ専用死亡処理を行う.
					battleData.StateCtrl.RequestDeadAdvancedNPC( m_damageData.attackerUID );
				}
			}

			// 部位破壊のみで　あれば Hide してみる.
			if( battleData.IsPart ) {
				// Parts are hidden by deactivating their GameObject, which also stops this
				// component's Update from running.
				gameObject.SetActive( false );
			}
		}

		// ダメージIUの呼び出し.
		BtlUIMain.MakeDamage(
			  m_damageData.damage
			, m_damageData.attributeDamage
			, m_damageData.damageChain
			, m_damageData.attribute
			, CachedTransform.position
			, battleData );

		// 回復ダメ.
		if( 0 < m_damageData.recover ) {
			// Recovery numbers appear 0.5 above the character's position, while damage numbers use
			// this controller's own transform position.
			Vector3 recoveryPos = battleData.CachedTransform.position;
			recoveryPos.y += 0.5f;
			BtlUIMain.MakeRecovery(
				  m_damageData.recover
				, recoveryPos
				, battleData );
		}

		// Clearing here makes each merged batch of hits be applied and shown only once.
		m_damageData = null;
	}

	private bool IsAttributeOnlyTypeForCondition(DAMAGE_ATTRIBUTE_TYPE type) {
		// True when the damage attribute maps to an element, which decides how
		// ReceiveConditionDamage displays the number.
		return DamageCalculation.GetAttributeFromDamageAttribute(type).HasValue;
	}

	/// <summary>
	/// 状態異常による連続ダメージ.
	/// </summary>
	/// <param name="damage">ダメージ値.</param>
	/// <param name="attribute">属性ダメージ or 状態異常攻撃.</param>
	public void ReceiveConditionDamage( int damage, int attribute )
	{
		// Condition ticks only show a number and blink; they do not touch m_damageData, HP or the
		// delegates. The int is reinterpreted as DAMAGE_ATTRIBUTE_TYPE.
		bool isAttributeOnly = IsAttributeOnlyTypeForCondition((DAMAGE_ATTRIBUTE_TYPE)attribute);
		// ダメージ.
		if( isAttributeOnly ) {
			BtlUIMain.MakeAttributeOnlyDamage(
				  damage
				, (DAMAGE_ATTRIBUTE_TYPE)attribute
				, CachedTransform.position
				, battleData );
		} else {
			// Attributes that map to no element fall back to a plain damage number with no
			// attribute part and no chain.
			BtlUIMain.MakeDamage(
				  damage
				, 0
				, 0
				, null
				, CachedTransform.position
				, battleData );
		}
		// ダメージ受け時演出.
		if( damage != 0 ) {
			StartWhiteBlink();
		}
	}

	/// <summary>ダメージを受ける.</summary>
	/// <param name="attackerUID">攻撃主UID.</param>
	/// <param name="damagePosition">ダメージを与えた位置.</param>
	/// <param name="skillID">クライアントが再生しているスキルID.</param>
	/// <param name="skillActionID">アクションID.</param>
	/// <param name="damageArray">ダメージ.</param>
	/// <param name="lasthp">被弾後の残りHP.</param>
	/// <param name="damageChain">ダメージチェイン数値</param>
	/// <param name="abnormalStatusFlag">異常状態ビット情報</param>
	public void ReceiveDamage(
		uint						attackerUID,
		Vector3						damagePosition,
		uint						skillID,
		uint						skillActionID,
		uint[]						damageArray,
		uint						lasthp,
		uint						damageChain,
		uint						abnormalStatusFlag )
	{
		// Hits arriving before Start has set battleData are dropped entirely, with no effects or
		// callbacks.
		if( battleData == null ) {
			return;
		}
		bool isConditionOnly = false;
		SKILL_ACTION_DATA skillActionData = SkillActionTableHelper.GetSkillActionData(skillActionID);
		if( skillActionData != null ) {
			isConditionOnly = skillActionData.isConditionOnly;
			// For actions that reference the parent, a mob attacker's hit is credited to its
			// parent object when ParentObjectID is non-zero; the replaced UID is stored and passed
			// to every callback below.
			if( SkillActionTableHelper.IsReferenceParent(skillActionData) ) {
				BattleData attackerCharaData = CharaManager.GetInstance().GetCharacterData(attackerUID);
				if( attackerCharaData != null && attackerCharaData.IsMob ) {
					MobBattleData attackerMobData = (MobBattleData)attackerCharaData;
					if (attackerMobData.ParentObjectID != 0) {
						attackerUID = attackerMobData.ParentObjectID;
					}
				}
			}
		}

		// ダメージデータ初期化.
		if( m_damageData == null ) {
			// The data object is shared by all hits until Update consumes it: identity, position,
			// attribute and HP fields are overwritten by the latest hit while damage, recovery and
			// attribute totals accumulate.
			m_damageData = new FrameDamageData();
		}

		// スキル攻撃者ID.
		m_damageData.attackerUID  = attackerUID;
		// スキルID.
		m_damageData.skillID = skillID;
		// ダメージ発生位置.
		m_damageData.damagePosition = damagePosition;
		// 状態異常ビット情報.
		m_damageData.abnormalStatusFlag = abnormalStatusFlag;

		// damageArray[2] supplies both the attribute type and its damage amount, so the array
		// needs at least three entries even for condition-only actions and five otherwise.
		m_damageData.attribute = DAMAGE_DATA.GetDamageAttribute( damageArray[2] );// 属性ダメージ

		// 残りHP.
		m_damageData.lasthp = lasthp;

		m_damageData.damageSide = DAMAGE_SIDE.FRONT;
		// Knockback direction comes from the X of the facing: facing (1,0,0) gives -1 for a
		// frontal hit and +1 for a hit from behind.
		float impluseSide = -CachedTransform.forward.x;
		if( IsBackAttack( m_damageData.damagePosition, CachedTransform.forward, CachedTransform.position ) ) {
			m_damageData.damageSide = DAMAGE_SIDE.BACK;
			impluseSide *= -1.0f;// 体の向きに対して、XとZが逆になる
		}

		if (!isConditionOnly) {
			// Slots 0, 1, 3 and 4 go through AddDamage so negatives become recovery;
			// condition-only actions add nothing and keep the previous chain value.
			m_damageData.AddDamage( DamageCalculation.GetDamage(damageArray[0]) );		// ダメージ(物防)
			m_damageData.AddDamage( DamageCalculation.GetDamage(damageArray[1]) );		// ダメージ(魔防)
			m_damageData.AddDamage( DamageCalculation.GetDamage(damageArray[3]) );		// ダメージ(特殊物理)
			m_damageData.AddDamage( DamageCalculation.GetDamage(damageArray[4]) );		// ダメージ(特殊魔法)
			// Attribute damage is added directly, so a negative value lowers the net total instead
			// of counting as recovery.
			m_damageData.attributeDamage += DamageCalculation.GetDamage(damageArray[2]);	// 属性ダメージ
			m_damageData.damageChain = (int)damageChain;
		}

		// 状態異常発動
		bool isGeneratedConditionAbnormal = false;
		if( battleData != null && battleData.ConditionCtrl != null && skillActionData != null ) {
			BattleData attackerCharaData = CharaManager.GetInstance().GetCharacterData( m_damageData.attackerUID );
			isGeneratedConditionAbnormal = battleData.ConditionCtrl.GenerateDamageAbnormalStatuses( skillActionData, m_damageData.attackerUID, attackerCharaData );
			// The condition effect plays unless the action's condition type is one listed in
			// IsDamageCancelCondition; even then it plays when the frame's accumulated damage
			// exceeds 10% of MaxHp, e.g. 150 of 1000.
			if( !IsDamageCancelCondition(skillActionData) || ((float)m_damageData.damage/(float)battleData.MaxHp) > 0.1f) {
				// 状態エフェクト発生
				battleData.ConditionCtrl.PlayConditionEffect( skillActionData, attackerCharaData, m_damageData.damagePosition );
			}
		}

		bool hitEffectActive = true;

		// Destruction objects show no hit effect for condition-only actions.
		if( battleData.IsDestructionObject && isConditionOnly ) {
			hitEffectActive = false;
		}

		// ヒットエフェクト発生.
		if( skillActionData != null && hitEffectActive ) {
			// ヒット位置にエフェクト発生.
			int effectID = skillActionData.hitEffectID;
			if( effectID != 0
			 && battleData != null && battleData.EffectRoot != null
			    ) {
				EffectLoadNotification notification = new EffectLoadNotification( battleData.effectOwner );
				notification.OnResultGameObject = delegate(GameObject fx) {
					if( fx != null ) {
						// If this object is already destroyed when the callback runs, the effect
						// is put to sleep through its transform controller, or destroyed when it
						// has none.
						if (gameObject == null) {
							EffectTransformController ctrl = fx.GetComponent<EffectTransformController>();
							if (ctrl != null) {
								ctrl.OnDormancy();
							} else {
								Destroy(fx);
							}

							return;
						}

						// Otherwise the effect is placed 0.75 above this object's pivot.
						fx.transform.position = CachedTransform.position;
						fx.transform.position += new Vector3(0,0.75f,0);
					}
				};

				battleData.EffectRoot.CreateTransformEffect( effectID, false, gameObject, notification );
			}
		}

		#region ダメージ, ノックバック通知.
		// Uses the totals of every hit merged this frame, not just this one, so a second hit in
		// the same frame reports the combined amount.
		int finalDamage = m_damageData.damage + m_damageData.attributeDamage - m_damageData.recover;

		if( !isConditionOnly ) {
			// A negative net (more healing than damage) is not reported because the value is sent
			// as uint; damage and knockback notices are skipped for condition-only actions.
			if( DamageCB != null && finalDamage >= 0) {
				DamageCB( attackerUID, (uint)finalDamage, skillActionData );
			}
			if( RepulsiveForceCB != null ) {
				RepulsiveForceCB( impluseSide, skillActionData );
			}
		}

		// ダメージ受けデリゲートの呼び出し.
		if( OnReceiveDamage != null ) {
			// Fires for every hit that passed the battleData check, including condition-only ones.
			OnReceiveDamage( attackerUID, skillActionData );
		}
		#endregion

		// Condition-only actions blink only when they actually applied an abnormal status.
		if( !isConditionOnly || isGeneratedConditionAbnormal ) {
			// ダメージ受け時演出.
			StartWhiteBlink();
		}

		Logger.Debug( "ReceiveDamage : attacker(" + attackerUID + ") -> target(" + gameObject.name + ") totaldamage(" + finalDamage + ") nowhp(" + battleData.NowHp + ") lasthp(" + lasthp + ")" );
	}

	private bool IsDamageCancelCondition(SKILL_ACTION_DATA skillActionData) {

		// Condition types for which ReceiveDamage hides the condition effect unless the hit is
		// heavy; every other type returns false.
		switch( skillActionData.conditionEffectType )
		{
		case EFFECT_TYPE.HINDRANCE_FROZEN:
		case EFFECT_TYPE.HINDRANCE_PARALYSIS:
	    case EFFECT_TYPE.HINDRANCE_STUN:
		case EFFECT_TYPE.HINDRANCE_STONE:
		case EFFECT_TYPE.HINDRANCE_SLOW:
		case EFFECT_TYPE.HINDRANCE_BIND:
		case EFFECT_TYPE.HINDRANCE_DRUNK:
		case EFFECT_TYPE.HINDRANCE_SURRENDER:
		case EFFECT_TYPE.SREL_HINDRANCE_HASTE_STOP:
		case EFFECT_TYPE.SREL_HINDRANCE_SPELL_STOP:
		case EFFECT_TYPE.SREL_HINDRANCE_HEAL_STOP:
		case EFFECT_TYPE.SREL_HINDRANCE_ENERGY_STOP:
			return true;
		default:
			return false;
		}
	}

	/// <summary>攻撃者が後ろに回っているかどうかを返します.</summary>
	/// <returns>
	/// <c>true</c>, if back attack was ised, <c>false</c> otherwise.<br />
	/// <c>true</c>被攻撃者の後ろに回った攻撃.<br />
	/// <c>false</c>前方向からの攻撃.
	/// </returns>
	/// <param name='AttackerPosition'>攻撃者のいる位置.</param>
	/// <param name='DefenderForward'>被攻撃者の向いている方向.</param>
	/// <param name='DefenderPosition'>被攻撃者のいる位置.</param>
	private bool IsBackAttack( Vector3 AttackerPosition, Vector3 DefenderForward, Vector3 DefenderPosition )
	{
		// The sign of the dot product between the facing and the direction to the attacker decides
		// the side: with the defender at the origin facing (0,0,1) and the attacker at (0,0,-2),
		// the dot is -1, a back attack. Exactly side-on (0) counts as front, as do coinciding
		// positions, where Normalize yields zero.
		Vector3 attackDirectin = AttackerPosition - DefenderPosition;
		attackDirectin.Normalize();
		float attackTriger = Vector3.Dot( attackDirectin, DefenderForward );

		if( attackTriger < 0 ) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>パーツ復活時の処理.</summary>
	public void OnPartResurrection() {
		// Drops pending hit data without applying or displaying it.
		m_damageData = null;
	}

	private void StartWhiteBlink() {
		// ダメージ受け時演出.
		if (!battleData.IsDead && null != battleData.MaterialColorControl) {
			battleData.MaterialColorControl.IsWhiteBlinking = true;
		}
	}
	#endregion
}
