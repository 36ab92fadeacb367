/*
 * A stationary fort AI attacks enemies inside a sensor radius taken from the first action's
 * moveRange of its slot-1 skill. ChoiceTargetLogic first prefers an enemy player caught hitting a
 * teammate, then keeps a live current target that is in range, and otherwise skips players while
 * an eligible enemy mob is in range. Attack and NPC-creation events from the character manager
 * also set the target; they are subscribed in Start and removed in OnDestroy. Attacks alternate a
 * 0.1 s wait with a skill attack.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public class MOB_FORT : AIBase {
	private float				sensorDistance;
	private BattleData			attackTarget;
	private BattleData			inRangeAttacker;
	private AISkillAttackForObject	m_skillAttackForObjectAI;
	/// <summary>
	/// Set back to true after every attack, so each attack is preceded by a 0.1 s wait.
	/// </summary>
	private bool				m_waitRequest	= true;

	/// 起動
	public override void Start()
	{
		base.Start();

		sensorDistance = GetSensorDistance();

		ChoiceTargetFunction = ChoiceTargetLogic;

		AddUpdateHateForRangeInPvpBasePoint(0.5f, 5);
	
		m_skillAttackForObjectAI = new AISkillAttackForObject(GetSkill((uint)AISKILL.SLOT_01), null);

		var instance = Game.Manager.ManagerBase<CharaManager>.GetInstance();
		if( instance != null ) {
			instance.AttackNotifyEvent += AttackNotifyEvent;
			instance.NPCCreateNotifyEvent += NPCCreateNotifyEvent;
		}
	}

	/// <summary>
	/// Without slot-1 skill data it logs an error and returns 0, which leaves the fort with no
	/// usable range.
	/// </summary>
	protected virtual float GetSensorDistance() {
		float dis=0;
		var data = battleData.GetSkill((uint)AISKILL.SLOT_01).GetSkillData();
		if (data==null) {
			Logger.Error (battleData.AiName+": SkillSlot 1: skill data not found: "+battleData.Name);
		}else{
			dis = data.skillActions[0].moveRange;
		}
		return dis;
	}
	public override void OnDestroy ()
	{
		var instance = Game.Manager.ManagerBase<CharaManager>.GetInstance();
		if( instance != null ) {
			instance.AttackNotifyEvent -= AttackNotifyEvent;
			instance.NPCCreateNotifyEvent -= NPCCreateNotifyEvent;
		}
		base.OnDestroy ();
	}

	/// 最初の行動が終わったら
	protected override void OnActiveActionEnd() {
		// Any attackable character inside the radius makes the fort attack rather than stand by;
		// the scan stops at the first one and does not choose the target.
		float      distance = float.MaxValue;
		bool findAny = false;
        // The loop variable hides the battleData field, so inside the loop it names the candidate,
        // not the fort.
        foreach (BattleData battleData in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
        {
            if (battleData == null)
            {
                continue;
            }
			distance = Vector3.Distance (CachedTransform.position, battleData.CachedTransform.position);
			if (distance <= sensorDistance) {
				if (IsAttackTargetObject(battleData)) {
					findAny =true; 
					break;
				}
			}
        }
		if (findAny == true) {
			// 敵を見つけたら移動してから攻撃する。
			EnemyAttack ();
		} else {
			// 移動待ち状態待機する
			EnemyStandby();
		}
	}

	/// ターゲットを攻撃する
	protected override void EnemyAttack() {
			// The first call only waits and clears the flag; the following action end comes back
			// here and attacks.
			if (m_waitRequest) {
				ActivateWaitAI(0.1f);
				m_waitRequest = false; 
				return;
			}
			if (attackTarget != null && Vector3.Distance (attackTarget.CachedTransform.position, CachedTransform.position) <= sensorDistance) {
				m_skillAttackForObjectAI.SetTargetObject (attackTarget);
				SetActiveAction (m_skillAttackForObjectAI);
				m_waitRequest = true;
			}else {
				// If the target is gone or out of range, the fort waits 0.4 s and drops the target
				// and its hate so selection starts over.
				ActivateWaitAI(0.4f);
				if(attackTarget != null){
					RemoveHate (attackTarget.ObjectID);
					SetAttackTarget (null);
				}
			}
	}

	/// 待機状態
	protected override void EnemyStandby() {
		SetAttackTarget (null);
		ActivateWaitAI(0.2f);
	}

	/// 敵か攻撃されたとき
	protected void AttackNotifyEvent( Griffon.mission_protocol.attack_param_struct attack ){
		BattleData attacker = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData (attack.objectid);
		BattleData attackee  = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData (attack.targetobjectid);
		if (attacker == null || attackee == null) {
			return;
		}
		// A mob whose skill action is marked as referring to its parent, and which has a parent,
		// is replaced by that parent as the attacker.
		if (attacker.IsMob) {
			var skill = SkillActionTableHelper.GetSkillActionData (attack.skillactionid);
			if (skill != null && SkillActionTableHelper.IsReferenceParent (skill)) {
				MobBattleData mobAttacker = attacker as MobBattleData;
				if (mobAttacker != null && mobAttacker.ParentObjectID != 0) {
					attacker = Game.Manager.ManagerBase<CharaManager>.GetInstance ().GetCharacterData (mobAttacker.ParentObjectID);
				}
			}
		}
		if (attacker == attackee) {
			return;
		}

		// Only an enemy player hitting a player of the fort's team counts, and both must be
		// strictly inside the radius.
		if (attacker.IsPlayer == true && attacker.TeamId != battleData.TeamId && 
		    attackee.IsPlayer == true && attackee.TeamId == battleData.TeamId
		    ) {
			if (Vector3.Distance(CachedTransform.position, 
			    attacker.CachedTransform.position) < sensorDistance &&
			    Vector3.Distance(CachedTransform.position, 
			                     attackee.CachedTransform.position) < sensorDistance
			    ) {
				if(inRangeAttacker != attacker){
					//ターゲットを変更する
					inRangeAttacker = attacker;
					SetAttackTarget(attacker);
				}
			}
		}
	}
	
	/// Pvp デストラクション戦で実際に攻撃するキャラクターが変わるときに呼ばれます
	protected void NPCCreateNotifyEvent( BattleData npcBattleData ){
		if (attackTarget == null) {
			return;
		}
		MobBattleData mobData = npcBattleData as MobBattleData;
		// Only a new mob whose parent is the current target and whose owner_scapegoat flag is set
		// takes over as the target.
		if (mobData.ParentObjectID != attackTarget.ObjectID || mobData.mobData.owner_scapegoat == false) {
			return;
		}

		SetAttackTarget(npcBattleData);
	}



	/// ターゲット変更
	private void SetAttackTarget(BattleData target){
		if (target != null) {
			if (target.IsDead || battleData.TeamId == target.TeamId) {
				target = null;
			}
		}
		
		if (attackTarget != target) {
			// A player that has a scapegoat object is replaced by that object; if the object is
			// already the target, nothing is sent.
			if(target != null && target.IsPlayer == true) {
				PlayerBattleData player = target as PlayerBattleData;
				BattleData scapegoatObj = player.GetScapegoatSkillObject();
				if (scapegoatObj != null) {
					if (attackTarget == scapegoatObj) {	// すでに TargetObject となっているのでなにもしない
						return;
					}
					target = scapegoatObj;
				}
			}
			attackTarget = target;
			SendTargetObject(target);
		}
	}
	
	/// 敵か味方か判定し、敵が見つかれば Choiceをtrueにする
	protected bool ChoiceTargetLogic(BattleData targetBattleData)
	{
		float distance = float.MaxValue;
		if (targetBattleData == null)
		{
			return false;
		}
		if (targetBattleData.gameObject == gameObject)
		{
			return false;
		}
		if(IsAttackTargetObject(targetBattleData) == false){
			return false;
		}
		// distance stays at MaxValue for candidates that are neither player nor mob, so they fail
		// the range check below.
		if (targetBattleData.IsPlayer || targetBattleData.IsMob) {
			distance = Vector3.Distance (CachedTransform.position, targetBattleData.CachedTransform.position);
		}
		if (distance > sensorDistance)
		{
			return false;
		}
		// インヒットアタッカーが設定されているとき
		if (inRangeAttacker != null){
			// Example: with radius 10 and the attacker 6 away, every other candidate is rejected;
			// once the attacker is beyond 10, or is this candidate, the field is cleared and the
			// candidate is accepted.
			float attackerDist = Vector3.Distance(CachedTransform.position, inRangeAttacker.CachedTransform.position);
			// インヒットアタッカーが有効な範囲にいる場合、狙うプレイヤー以外ならばスルー
			if (attackerDist <= sensorDistance && targetBattleData != inRangeAttacker) {
				return false;
			}
			inRangeAttacker = null;
		} else {
			// 狙っている敵が前回と維持されているならば成立
			if (attackTarget != null) {
				// A live current target still inside the radius is kept, so only that candidate is
				// accepted.
				float attackTargetDistance = Vector3.Distance(CachedTransform.position, attackTarget.CachedTransform.position);
				if(attackTargetDistance <= sensorDistance && !attackTarget.IsDead) {
					return targetBattleData == attackTarget;
				}
			}
			
			// Players are skipped while any hatable, non-destruction enemy mob is inside the
			// radius.
			bool mobInRange = false;
            foreach (var _battleData in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
            {
                if (_battleData == null)
                {
                    continue;
                }
                distance = Vector3.Distance(CachedTransform.position, _battleData.CachedTransform.position);
                if (distance <= sensorDistance)
                {
					if(_battleData.IsMob && !_battleData.cantHateTarget && 
					   !_battleData.IsDestructionObject &&
						battleData.TeamId != _battleData.TeamId){
						mobInRange = true; 
						break;
					}
				}
			}
			// 入ったオブジェクトがプレイヤーの場合は攻撃対象にしない
			if (targetBattleData.IsPlayer && mobInRange) {
				return false;
			}
		}
		SetAttackTarget (targetBattleData);
		return true;
	}
	
	/// 攻撃対象か検査
	private bool IsAttackTargetObject(BattleData targetBattleData)
	{
		if (targetBattleData.IsDead) {
			return false;
		}
		if(targetBattleData.IsDestructionObject){
			return false;
		}
		if( battleData.TeamId == targetBattleData.TeamId){
			return false;
		}
		
		// タワーディフェンスチームの場合は、攻撃対象になるかを確認する
		// NOTE: カジノとかDDSの要塞と同じ処理
		if (targetBattleData.IsMob && targetBattleData.cantHateTarget
		    )
		{
			return false;
		}
		// Team 0 candidates pass only when they are catapult mobs; the empty statement below lets
		// them fall through to true.
		if (targetBattleData.TeamId == 0) // モブ
		{
			if( targetBattleData.IsMob && targetBattleData.mobData.mobType == MOB_TYPE.CATAPULT)
				{
					;
				}else
				{
						return false;
				}
		}
		return true;
	}
}
