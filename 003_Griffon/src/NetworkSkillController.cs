/*
 * Sends a battle object's skill events to the server: action start and end, bullet spawns, damage,
 * condition changes, a self-targeted attack and summon requests. Start must run before these
 * methods, because it looks up the BattleData, state controller and object id they use. The action
 * and bullet senders, and the single-condition removal, return silently when there is no network
 * manager or sender. Damage and condition lists are handed to BattleObjectProtocolBundle.
 */
using Game.Manager;
using GriffonData;
using UnityEngine;
using System.Collections.Generic;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;
using DAMAGE_TYPE = Solleren.Griffon.Network.DAMAGE_TYPE;
using DAMAGE_ATTRIBUTE_TYPE = Solleren.Griffon.Network.DAMAGE_ATTRIBUTE_TYPE;

// ネットワーク関係のコントローラ

public class NetworkSkillController : MonoBehaviour
{
	private BattleData battleData = null;
	private ObjectStateController stateCtrl = null;
	
	private uint m_UID;
    private Transform CachedTransform { get; set; }

    void Awake()
    {
        CachedTransform = transform;
    }

    // Use this for initialization
    void Start()
    {
        battleData = gameObject.GetComponent<BattleData>();
        stateCtrl  = gameObject.GetComponent<ObjectStateController>();
        m_UID = battleData.ObjectID;
    }

    // 技アクション開始
    public void onActionStart(uint skillIdForServer, SKILL_ACTION_DATA skillActionData)
    {
        NetworkManager network = NetworkManager.GetInstance();
        if (network == null || network.GetSender() == null) return;

        uint angle = 0;
		// Straight point-range skills send angle 0; all other trajectories send the object's
		// current angle.
		if (skillActionData.trajectory != BULLET_TRAJECTORY_TYPE.RANGE_POINT_STRAIGHT)
		{
            angle = (uint)stateCtrl.GetObjectAngle();
		}
        vector2_xz_direction moveVec = NetworkManager.c2sVectorDirection(CachedTransform.position, angle);

		ConditionController condCtrl = battleData.ConditionCtrl;
		// Starting an action removes any invincibility, and onActionEnd does the same.
		if (condCtrl != null && condCtrl.IsInvincible())
		{
			condCtrl.RemoveInvincible();
		}

		Logger.Debug(" => send_action("+m_UID+","+this.battleData.name+","+skillIdForServer+")");

		battle_condition_struct[] battleConditionList = null;
		if(this.battleData.ConditionCtrl != null)
			battleConditionList = this.battleData.ConditionCtrl.battleConditionList;
		else battleConditionList = new Griffon.mission_protocol.battle_condition_struct[0];

		// Ids under 1000000 are logged as an error but still sent.
		if(skillIdForServer < 1000000)	Logger.Error("send_action : skill id digit short : "+skillIdForServer);
		
        action_param_struct[] data = new action_param_struct[1];
        data[0] = new action_param_struct();
        data[0].attacker_object_id = m_UID;
        data[0].skillid = skillIdForServer;
        data[0].skillactionid = skillActionData.id;
        data[0].position = moveVec;
        data[0].conditions = battleConditionList;
		data[0].cl_time = network.ServerTime.Now;	// 時間送る＝この時間で再生されます
        data[0].abnormal_status_flag = battleData.AbnormalStatusFlags;
        network.GetSender().Sendaction(data);
    }

	// 技アクション終了時の処理
    public void onActionEnd(uint activeSkillId)
    {
        NetworkManager network = NetworkManager.GetInstance();
        if (network == null || network.GetSender() == null) return;

        // The end message takes its angle from battleData.Direction rather than the state
        // controller, and sends skillactionid 0 with the active skill id.
        uint angle = (uint)battleData.GetAngleFromDirection(battleData.Direction);
        vector2_xz_direction moveVec = NetworkManager.c2sVectorDirection(CachedTransform.position, angle);

		ConditionController condCtrl = battleData.ConditionCtrl;
		if (condCtrl != null && condCtrl.IsInvincible())
		{
			condCtrl.RemoveInvincible();
		}

		Logger.Debug(" => send_action(actionend)(" + m_UID +","+this.battleData.name+")");
        action_param_struct[] data = new action_param_struct[1];
        data[0] = new action_param_struct();
        data[0].attacker_object_id = m_UID;
        data[0].skillid = activeSkillId;
        data[0].skillactionid = 0;
        data[0].position = moveVec;
        data[0].abnormal_status_flag = battleData.AbnormalStatusFlags;
        data[0].cl_time = network.ServerTime.Now;
		if(this.battleData.ConditionCtrl != null){
        data[0].conditions = battleData.ConditionCtrl.battleConditionList;
		}else{
			data[0].conditions = new Griffon.mission_protocol.battle_condition_struct[0];
		}
        network.GetSender().Sendaction(data);
    }

	// バレットの発射情報を送信
	public void onPopBullet(BattleData ownerData, uint bulletObjectID, uint skillID, uint skillActionID, Vector3 popPosition, uint moveAngle)
	{
        NetworkManager network = NetworkManager.GetInstance();
        if (network == null || network.GetSender() == null) return;

        // ownerData is passed in, so the owner id sent can differ from this object's id.
        vector2_xz_direction posVec = NetworkManager.c2sVectorDirection(popPosition, moveAngle);

		network.GetSender().Sendpopbullet(ownerData.ObjectID, bulletObjectID, skillID, skillActionID, posVec);
	}

	// ダメージを送る
	public void onDamageSend(DAMAGE_DATA damageData)
	{
		BattleObjectProtocolBundle.UpdateDamage(damageData);
	}
	
	// ダメージパラメータ生成
	private attack_param_struct? CreateDirectAttackParam(BattleData targetObject,
		uint physicalDamage, uint magicalDamage, 
		DAMAGE_ATTRIBUTE_TYPE? attribute, uint attributeDamage)
	{
		// Returns null when the target, this object's battle data, skill slot 0 or its data is
		// missing; the caller then sends nothing.
		if (targetObject == null || battleData == null || battleData.GetSkill(0) == null)
		{
			return null;
		}

		SKILL_DATA skillData = battleData.GetSkill(0).GetSkillData();
		if (skillData == null)
		{
			return null;
		}

		attack_param_struct param = new attack_param_struct();
		param.conditions = new battle_condition_struct[0];
		param.abnormal_status_flag = 0;
		param.combo = new combo_struct();
		const int DAMAGE_COUNT = 5;
		// There are five damage slots: physical, magical and an optional attribute slot are
		// filled, and slots 3 and 4 stay 0; a null attribute also leaves slot 2 at 0.
		param.damage = new uint[DAMAGE_COUNT];
		param.damage[0] = DamageInfo.MergeDamageAndAttribute(DAMAGE_ATTRIBUTE_TYPE.PHYSICAL, physicalDamage);	// 物理攻撃力(physical)
		param.damage[1] = DamageInfo.MergeDamageAndAttribute(DAMAGE_ATTRIBUTE_TYPE.MAGICAL, magicalDamage);	// 魔法攻撃力(spiritual)

		if (attribute == null)
		{
			param.damage[2] = 0;
		}
		else
		{
			param.damage[2] = DamageInfo.MergeDamageAndAttribute(attribute.Value, attributeDamage);
		}

		param.objectid = battleData.ObjectID;
        param.position = NetworkManager.c2sVectorDirection(battleData.CachedTransform.position, (uint)battleData.StateCtrl.GetObjectAngle());
		param.skillid = SkillTableHelper.IdForServer(skillData);
        // Uses the first action of skill slot 0, so that skill needs at least one action.
        param.skillactionid = skillData.skillActions[0].id;
		param.targetobjectid = targetObject.ObjectID;

		if (targetObject != null)
		{
			// The damage is applied to the target locally here, before the caller sends the
			// parameter.
			targetObject.DamageCtrl.ReceiveDamage(
							param.objectid, 
							Vector3.zero,
							param.skillid,
							param.skillactionid,
							param.damage,
							0,
							param.combo.count,
							param.abnormal_status_flag);
		}
			
		return param;
	}

	public void SendSuicideDamage()
	{
		attack_param_struct[] attack = new attack_param_struct[1];

		// Targets this object itself with fixed damage values and no attribute.
		attack_param_struct? atkparam = CreateDirectAttackParam(battleData,
								50000, 49999, null, 0);
		if (atkparam != null)
		{
			attack[0] = atkparam.Value;
			NetworkManager.GetInstance().GetSender().Sendattack(attack);
		}
	}

	public void onSendConditionAdd(uint targetID, List<battle_condition_struct> abnormalConditionList)
	{
		BattleObjectProtocolBundle.AddAbnormalCondition(targetID, abnormalConditionList);
	}

	public void onSendConditionRemove(uint targetID, uint conditionID)
	{
		NetworkManager network = NetworkManager.GetInstance();

		if (network == null || network.GetSender() == null)
		{
			return;
		}

		// Builds one condition entry with this object as owner and the current time converted to
		// server time, then goes through the list overload.
		var conditionParam = new battle_condition_struct();
		conditionParam.ownerobjectid = battleData.ObjectID;
		conditionParam.master_condtion_id = conditionID;
		conditionParam.time = Griffon.GameTime.Now.ConvertToServerTime();

		List<battle_condition_struct> conditionList = new List<battle_condition_struct>(1);
		conditionList.Add(conditionParam);
		onSendConditionRemove(targetID, conditionList);
	}
	
    // 指定したIDのアビリティ解除要求を送信する（ラグ対策）
	public void onSendConditionRemove(uint targetID, List<battle_condition_struct> abnormalConditionList)
	{
		BattleObjectProtocolBundle.SubAbnormalCondition(targetID, abnormalConditionList);
	}
	
	public void OnSummonFromSkill(uint SkillId,SKILL_ACTION_DATA skillActionData,Vector3 summonPos){
		// 0固定，LIMIT_TIME，0固定，SLOT_INDEX
		uint[] privateFlag = new uint[4];
		privateFlag[0] = 0;
		// Limit time is sent in hundredths and truncated, so 2.5 s becomes 250; the slot keeps
		// only its low 8 bits, so slot 258 would be sent as 2.
		privateFlag[1] = (uint)(skillActionData.limitTime*100);
		privateFlag[2] = 0;
		privateFlag[3] = (uint)(battleData.GetSkillSlotFromServerId(SkillId) & 0xFF);
		OnSummonFromSkill(skillActionData,privateFlag,summonPos);
	}
	public void OnSummonFromSkill(uint SkillId,SKILL_ACTION_DATA skillActionData,uint linkObjectId,Vector3 summonPos){
		// 0固定，LIMIT_TIME，0固定，SLOT_INDEX
		uint[] privateFlag = new uint[4];
		privateFlag[0] = 0;
		privateFlag[1] = (uint)(skillActionData.limitTime*100);
		// Same layout as the other overload, except that slot 2 carries the linked object id
		// instead of 0.
		privateFlag[2] = linkObjectId;
		privateFlag[3] = (uint)(battleData.GetSkillSlotFromServerId(SkillId) & 0xFF);
		OnSummonFromSkill(skillActionData,privateFlag,summonPos);
	}

	// 技アクションからの召喚
	private void OnSummonFromSkill(SKILL_ACTION_DATA skillActionData,uint[] privateFlag,Vector3 summonPos){
		uint parentProcessingFlag = 0;
		// Always sets BIT_ATTACK_BY_SUMMONER_SKILL and adds BIT_POP_BOSSSUMMON when the summoned
		// mob's type is BOSS.
		parentProcessingFlag |= (uint)GENERATE_NPCDATA_PRIVATEFLAG.BIT_ATTACK_BY_SUMMONER_SKILL;
		
		// ボスのPOP演出か
		var mobData = MobTableHelper.GetMobData(skillActionData.summonID);
		if (mobData != null && MOB_TYPE.BOSS == mobData.mobType)
		{
			parentProcessingFlag |= (uint)GENERATE_NPCDATA_PRIVATEFLAG.BIT_POP_BOSSSUMMON;
		}
		
		// This path always summons exactly one character, the action's summonID.
		uint[] IDs = new uint[]{ skillActionData.summonID };
		SendSummonForCharacter( parentProcessingFlag, privateFlag ,summonPos,IDs);
		
	}
	/*
	 * キャラクターのIDと召喚位置を取得して　IDs のキャラクターを召喚
	 * 
	 * @param parentProcessingFlag 召喚の演出に関するパラメータが入る
	 * @param privateFlag 召喚したキャラクターの演出に関するパラメータが入る
	 * @param generatePos 召喚キャラのポップ位置(Y移動なし)
	 * @param IDs 召喚するキャラクターのID
	 * */
	private void SendSummonForCharacter(uint parentProcessingFlag, uint[] privateFlag, Vector3 generatePos,uint[] IDs)
	{
		int num_of_pop = IDs.Length;
		
		generate_npcdata_struct[] popObjects = new generate_npcdata_struct[num_of_pop];
		
		// The yaw is truncated to whole degrees by the cast to uint.
		uint generatePosAngle = (uint)battleData.CachedTransform.rotation.eulerAngles.y;	// キャラ向いてる方向と召喚体が向いてる方向が同一になる
		
		for (int i=0; i<num_of_pop; ++i)
		{
			popObjects[i].monster_masterid	   = IDs[i];
			popObjects[i].privateflag		   = (uint[])privateFlag.Clone();	//参照型コピーされちゃうので、ペアレンタルリンク回避
			popObjects[i].position.x 		   = generatePos.x;
			popObjects[i].position.z           = generatePos.z;
			// generatePosAngle / 180 is integer division, so yaw 0 to 179 gives direction 90 and
			// 180 to 359 gives 270; for example, yaw 200 gives 1, and 1*180+90 = 270.
			popObjects[i].position.direction   = (uint)(Mathf.Round(generatePosAngle / 180) * 180 + 90);	//90度がキャラの向いてる方向と同一
		}
		
		// The request carries this object's id as the summoner and puts every entry at the same x
		// and z; height is not sent.
		NetworkManager.SenderCL( (SenderClient obj) =>{
			obj.request_generate_characters_npc(battleData.ObjectID,parentProcessingFlag,popObjects);
		});
	}
}
