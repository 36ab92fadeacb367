/*
 * Per-unit battle state as a Unity component: HP, stats, attribute resistances, team, facing and
 * body sizes. It also holds a table of skill slots with their cooldowns and a registry of spawned
 * skill objects under numbered IDs. Sibling controllers are looked up with GetComponent on first
 * use and cached. Resistances and move speed combine stored values with buff values from the
 * ConditionController. Awake creates the effect owner, effect root and cached transform, OnDestroy
 * disposes them and deletes skill objects, and Reset clears a unit for reuse. Static helpers
 * convert facing and compare teams.
 */
using UnityEngine;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Griffon;
using GriffonData;
using mission_protocol = Griffon.mission_protocol;

/// <summary>
/// バトル全体での判定で必要なステータスと処理
/// </summary>
public class BattleData : MonoBehaviour
{
	/// <summary>
	/// Zero stands for "no mob"; the base MobID returns it and IsMob tests against it.
	/// </summary>
	public const uint INVALID_MOB_ID = 0;

    [SerializeField]
    private string m_name ; // ※初期化を入れると初期化したタイミングによってはStart内に値が入っていないことあるので厄介だ

    [SerializeField]
    private int		m_maxHp ;

    [SerializeField]
    private int		m_nowHp ;

    public uint ObjectID { get; set; }
    public string Name
    {
        get { return m_name; }
        set { m_name = value; }
    }

    public JOB? Job { get; set; }
    public JOB_CATEGORY? JobCategory { get; set; }

    /// <summary>最大HP
    /// </summary>
    public int MaxHp
    {
        get { return m_maxHp; }
        set { m_maxHp = value; }
    }

    /// <summary>現在のHP
    /// </summary>
    public int NowHp
    {
        get { return m_nowHp; }
        set { m_nowHp = value; }
    }

    public int PercentageHP
    {
        get
        {
            // Checked before the division, so equal values return 100 even when both are 0. A zero
            // MaxHp with a nonzero NowHp still reaches the division.
            if (NowHp == MaxHp)
            {
                return 100;
            }
            else if (NowHp == 0)
            {
                return 0;
            }
            // Rounds up, so any HP left shows at least 1: 1 of 300 is 0.33, which gives 1. Near
            // the top, 299 of 300 is 99.67, which also gives 100.
            return (int)System.Math.Ceiling(NowHp / (float)MaxHp * 100.0f);
        }
    }
    /// <summary>力
    /// </summary>
    public virtual float Strength { get; protected set; }

    /// <summary>魔力
    /// </summary>
    public virtual float MagicAttack { get; protected set; }

    /// <summary>体力
    /// </summary>
    public virtual float Vitality { get; protected set; }

    /// <summary>精神力
    /// </summary>
    public virtual float MagicDefense { get; protected set; }


    /// <summary>器用さ
    /// </summary>
    public virtual float Dexterity { get; protected set; }

    /// <summary>素早さ
    /// </summary>
    public virtual float Agility { get; protected set; }

    /// <summary>
    /// Indexed by the ATTRIBUTE value cast to int. SetResistanceAttribute checks the bounds on
    /// writes, but GetResistanceAttribute reads without a check.
    /// </summary>
    private float[] resistanceAttribute = new float[7];

    /// <summary>
    /// GetAttributeProbability returns this same instance, so callers change this unit's chances in
    /// place.
    /// </summary>
    protected AttributeProbability attributeProbability = new AttributeProbability();

    public float GetResistanceAttribute(Solleren.Griffon.Network.ATTRIBUTE attr)
    {
        float resistanceValue = resistanceAttribute[(int)attr];

        // Floors the sum at 0: a base of 10 with a buff of -25 reads as 0.
        return Mathf.Max(0f, resistanceValue + GetResistanceAttributeBuffParameter(attr));
    }

    public float GetResistanceAttributeBuffParameter(Solleren.Griffon.Network.ATTRIBUTE attr)
    {
        // WATER reads the ICE buff and DARK reads the DARKNESS buff; any attribute not listed gets
        // no buff bonus (0).
        switch (attr)
        {
            case Solleren.Griffon.Network.ATTRIBUTE.FIRE:
                return ConditionCtrl.GetBuffParameter(ConditionAction.RESISTANCE_ATTRIBUTE_FIRE);

            case Solleren.Griffon.Network.ATTRIBUTE.WATER:
                return ConditionCtrl.GetBuffParameter(ConditionAction.RESISTANCE_ATTRIBUTE_ICE);

            case Solleren.Griffon.Network.ATTRIBUTE.LIGHT:
                return ConditionCtrl.GetBuffParameter(ConditionAction.RESISTANCE_ATTRIBUTE_LIGHT);

            case Solleren.Griffon.Network.ATTRIBUTE.EARTH:
                return ConditionCtrl.GetBuffParameter(ConditionAction.RESISTANCE_ATTRIBUTE_EARTH);

            case Solleren.Griffon.Network.ATTRIBUTE.SHADOW:
                return ConditionCtrl.GetBuffParameter(ConditionAction.RESISTANCE_ATTRIBUTE_SHADOW);

            case Solleren.Griffon.Network.ATTRIBUTE.DARK:
                return ConditionCtrl.GetBuffParameter(ConditionAction.RESISTANCE_ATTRIBUTE_DARKNESS);
        }

        return 0.0f;
    }

    protected void SetResistanceAttribute(int attr, float value)
    {
        // Indexes outside the array are ignored with no error.
        if (attr >= 0 && attr < resistanceAttribute.Length)
        {
            resistanceAttribute[attr] = value;
        }
    }

    public AttributeProbability GetAttributeProbability()
    {
        return attributeProbability;
    }

    /// <summary>物理攻撃でのダメージor回復軽減
    /// </summary>
    public float PhysicalDamageReduce { get; protected set; }

    /// <summary>魔法攻撃でのダメージor回復軽減
    /// </summary>
    public float MagicalDamageReduce { get; protected set; }

    /// <summary>最大HP依存攻撃でのダメージor回復軽減
    /// </summary>
    public float HpRateDamageReduce { get; protected set; }

    /// <summary>撃破型へのダメージor回復軽減
    /// </summary>
    public float CreepDamageReduce { get; protected set; }

    /// <summary>待機モーションID
    /// </summary>
    public uint IdleActionID { get; protected set; }

    /// <summary>移動スピード
    /// </summary>
    public float MoveSpeed { get; set; }

    /// <summary>移動モーションID
    /// </summary>
    public uint MoveActionID { get; protected set; }

    /// <summary>方向転換にかかる時間
    /// </summary>
    public float TurnAroundTime
    {
        get { return _turnAroundTime; }
        set { _turnAroundTime = value; }
    }

    /// <summary>
    /// Turn time defaults to 0.15 unless set.
    /// </summary>
    private float _turnAroundTime = 0.15f;

    /// <summary>
    /// オブジェクトプールに入っているか
    /// </summary>
    public virtual bool IsInPool { get; protected set; }

    /// <summary>Transformキャッシュ用プロパティ
    /// </summary>
    public Transform CachedTransform { get; private set; }
    private GameObject CachedGameObject { get; set; }

    /// <summary>
    /// Hides Component.gameObject with a cached copy; the lazy controller getters below look
    /// components up through it.
    /// </summary>
    public new GameObject gameObject
    {
        get
        {
            if (CachedGameObject == null)
            {
                CachedGameObject = base.gameObject;
            }
            return CachedGameObject;
        }
    }

    /// <summary>ステート操作用コンポーネント
    /// </summary>
    private ObjectStateController _stateCtrl;
    public ObjectStateController StateCtrl
    {
        get
        {
            if (_stateCtrl == null)
            {
                // Looks up a sibling component on first access and caches it; if the component is
                // missing, the lookup repeats on each access and returns null. The other
                // controller getters below follow the same pattern.
                _stateCtrl = gameObject.GetComponent<ObjectStateController>();
            }
            return _stateCtrl;
        }
    }

    /// <summary>状態操作用コンポーネント
    /// </summary>
    private ConditionController _ConditionCtrl;
    public ConditionController ConditionCtrl
    {
        get
        {
            if (_ConditionCtrl == null)
            {
                _ConditionCtrl = gameObject.GetComponent<ConditionController>();
            }
            return _ConditionCtrl;
        }
    }

    /// <summary>ダメージ受け付け用コンポーネント
    /// </summary>
    private DamageController _DamageCtrl;
    public DamageController DamageCtrl
    {
        get
        {
            if (_DamageCtrl == null)
            {
                _DamageCtrl = gameObject.GetComponent<DamageController>();
            }
            return _DamageCtrl;
        }
    }

    /// <summary>ヒット判定コントローラ
    /// </summary>
    public HitController HitCtrl { get; set; }

    /// <summary>移動操作用コンポーネント
    /// </summary>
    private MoveController _MoveCtrl;
    public MoveController MoveCtrl
    {
        get
        {
            if (_MoveCtrl == null)
            {
                _MoveCtrl = gameObject.GetComponent<MoveController>();
            }
            return _MoveCtrl;
        }
    }

    /// 草むら操作用コンポーネント
    /// </summary>
    private BushStateController _BushCtrl;
    public BushStateController BushCtrl
    {
        get
        {
            if (_BushCtrl == null)
            {
                _BushCtrl = gameObject.GetComponent<BushStateController>();
            }
            return _BushCtrl;
        }
    }

    /// <summary>必殺技操作用コンポーネント
    /// </summary>
    private ActionController _ActionCtrl;
    public ActionController ActionCtrl
    {
        get
        {
            if (_ActionCtrl == null)
            {
                _ActionCtrl = gameObject.GetComponent<ActionController>();
            }
            return _ActionCtrl;
        }
    }

    /// <summary>スキルの発動条件系のコンポーネント
    /// </summary>
    private SkillSelfConditionController _SkillSelfCtrl;
    public SkillSelfConditionController SkillSelfCtrl
    {
        get
        {
            if(_SkillSelfCtrl == null)
            {
                _SkillSelfCtrl = gameObject.GetComponent<SkillSelfConditionController>();
            }
            return _SkillSelfCtrl;
        }
    }

    /// <summary>
    /// 点滅で使用するマテリアルカラーコンポーネント
    /// </summary>
    public MaterialWhiteBlink MaterialColorControl { get; set; }

    /// <summary>
    /// 動的なエフェクト管理ルートを返します。
    /// </summary>
    public EffectRootController EffectRoot { get; private set; }

    public EffectOwner effectOwner { get; private set; }

    public ExternalForceController ExternalForceCtrl { get; set; }

    public NetworkSkillController NetworkSkillCtrl { get; set; }

    public NetworkMoveController NetworkMoveCtrl { get; set; }

    public MultipleSkillControl MultipleSkillCtrl { get; set; }


    /// <summary>速度計算
    /// </summary>

    public float ActualMoveSpeed
    {
        get
        {
            float newStatus = MoveSpeed;
            if (ConditionCtrl != null)
            {
                // The buff value is a multiplier: MoveSpeed 4 with a buff of 1.5 gives 6. Without
                // a ConditionController the raw MoveSpeed is used.
                return newStatus * ConditionCtrl.GetBuffParameter(ConditionAction.MOVE_SPEED);
            }
            else
            {
                return newStatus;
            }
        }
    }

    [SerializeField]
    private ObjectType objectType;
    public ObjectType ObjectType
    {
        get
        {
            return this.objectType;
        }
        set
        {
            this.objectType = value;
        }
    }

    /// <summary>チームID
    /// </summary>
    [SerializeField]
    private int teamId;
    public int TeamId
    {
        get
        {
            return this.teamId;
        }
        set
        {
            this.teamId = value;
        }
    }


    /// <summary>向き
    /// </summary>
    [SerializeField]
    private DIRECTION m_direction;
    public DIRECTION Direction
    {
        get
        {
            return m_direction;
        }
        set
        {
            m_direction = value;
        }
    }

	/// <summary>高さ
	/// </summary>
	[SerializeField]
	private float m_height;
	public float Height
	{
		get
		{
			return m_height;
		}
		set
		{
			m_height = value;
		}
	}

    [field: SerializeField]
    public float UIHeight { get; set; }

    /// <summary>体の半径
	/// </summary>
	[SerializeField]
	private float m_bodyRadius;
	public float BodyRadius
	{
		get
		{
			return m_bodyRadius;
		}
		set
		{
			m_bodyRadius = value;
		}
	}

    /// <summary>エフェクト等のスケール
    /// </summary>
	[SerializeField]
	private float m_fxScale = 1f;
	public float FxScale
	{
		get
		{
			return m_fxScale;
        }
        set
        {
            m_fxScale = value;
        }
    }

    /// <summary>重さ
    /// </summary>
    public int Weight
    {
        get;
        set;
    }

    /// <summary>AI名
    /// </summary>
    public string AiName { get; set; }

    /// <summary>AI
    /// </summary>
    public AIBase AI { get; set; }

    /// <summary>
    /// ヘイトの対象にならないか
    /// </summary>
    public virtual bool cantHateTarget { get { return false; } }

    /// <summary>
    /// 指定フラグ情報の各種パラメータを反映させる
    /// </summary>
    public void reflectPrivateFlag()
    {
        // Copies the idle and move motion IDs from privateFlag, so it has to run after privateFlag
        // holds the wanted values.
        IdleActionID = (uint)privateFlag.idle;
        MoveActionID = (uint)privateFlag.move;
    }

    /// <summary>スキルの締め技のヒット間隔時間
    /// </summary>
    public uint SkillComboCount { get; set; }
    public uint SkillComboDamage { get; set; }
    public GameTime SkillCombEndTime { get; set; }

    public uint PlayerID { get; set; }
    /// <summary>
    /// Zero means "not a mob"; derived classes override this with a real ID.
    /// </summary>
    public virtual uint MobID { get { return 0; } }

    public virtual MOB_DATA mobData { get { return null; } protected set { } }

    public uint AbnormalStatusFlags { get; set; }

    /// <summary>プレイヤーかどうか
	/// </summary>
	public bool IsPlayer { get { return PlayerID != 0; } }

	/// <summary>ヌルプレイヤーかどうか
	/// </summary>
	public virtual bool IsNpcPlayer { get { return false; } }

	/// <summary>モブかどうか
	/// </summary>
	public bool IsMob { get { return (MobID != 0); } }

    /// <summary>破壊オブジェクトかどうか
    /// </summary>
    public bool IsDestructionObject { get { return ObjectType == ObjectType.DestructionObject; } }

    /// <summary>パーツかどうか
    /// </summary>
    public bool IsPart { get { if (mobData != null) { return MobTableHelper.IsPart(mobData); } return false; } }

    /// <summary>スキルオブジェクトかどうか
    /// </summary>
    public virtual bool IsSkillObject { get { return false; } }

    //建造物かどうか
    public virtual bool IsBuilding { get { return false; } }

    // 撃破対象かどうか
    public virtual bool IsCreep { get { return false; } }

    public bool IsEnable { get; set; }

    /// <summary>
    /// Requires an ObjectStateController on the same object, since the state getter may return
    /// null.
    /// </summary>
    public virtual bool IsDead { get { return StateCtrl.IsDead(); } }

	/// <summary>
	/// Hands out the live dictionary, not a copy; Reset clears it, and the base AddPart adds
	/// nothing.
	/// </summary>
	public Dictionary<uint, BattleData> Parts { get { return m_parts; } }

	public virtual void AddPart( uint index, BattleData battleData )
	{ 
	}
    
    /// <summary>弱点属性を持っているか
    /// </summary>
    /// <param name="damageAttribute"></param>
    /// <returns></returns>
    public virtual bool isWeaknessAttribute(DAMAGE_ATTRIBUTE_TYPE? damageAttribute) { return false; }

	/// <summary>スキルによる補正が乗る決められたパラメータを返します
	/// </summary>
	public float SkillRiseParam(ConditionAction id)
    {
        // Returns the buff value straight from the ConditionController, with no base stat
        // combined.
        return ConditionCtrl.GetBuffParameter(id);
    }

    /// <summary>状態異常無効値を返す
    /// </summary>
    public virtual uint GetConditionResistParameter(BATTLE_CONDITION_KIND kind)
    {
        return 0;
    }

    public mission_protocol.enum_objecttype TargetMarker
    {
        get
        {
            return m_targetMarker;
        }
        set
        {
            m_targetMarker = value;
        }
    }
    /// <summary>
    /// サーバーから受け取ったIDと右に式から下位2桁を付加した整数値からスキル(特技)のIDと、
    /// スキルレベルを抜き出します。
    /// </summary>
    /// <param name="serverSkillId"></param>
    /// <param name="id"></param>
    /// <param name="level"></param>
    protected void GetSkillIDAndLevel(uint serverSkillId, out uint id, out int level)
    {
        // 下位2桁が使われるのは特技かどうかのチェック
        if (serverSkillId < 10000000)
        {
            // IDs below 10000000 carry no level digits: 5000 gives ID 5000 at level 1.
            id = serverSkillId;
            level = 1;
        }
        else
        {
            // The last two decimal digits are the level: 12345603 gives ID 123456 at level 3.
            id = serverSkillId / 100;
            level = (int)(serverSkillId % 100);
        }
    }

    protected uint ConvertToContinuousExNormalSkillID(uint baseSkillId, uint slotIndex)
    {
        // Each slot shifts the ID by 100: base 2001 in slot 3 gives 2301.
        return baseSkillId + (slotIndex * 100);
    }

    /// <summary>スキルをセット
    /// </summary>
    /// <param name="index"></param>
    /// <param name="skillID"></param>
    /// <param name="exSkillID"></param>
    public void SetUseSkill(uint index, uint skillID, uint exSkillID)
    {
        uint id = 0;
        uint exId = 0;
        int level = 0;
        int exLevel = 0;
        // Decodes both server IDs into ID and level, then hands them to the other overload.
        GetSkillIDAndLevel(skillID, out id, out level);
        GetSkillIDAndLevel(exSkillID, out exId, out exLevel);

        SetUseSkill(index, id, level, exId, exLevel);
    }

    public void SetUseSkill(uint index, uint skillID, int level, uint exSkillID, int exLevel)
    {
        if (skillID == 0)
        {
            // A normal skill ID of 0 means an empty slot; nothing is stored, even if an Ex skill
            // was given.
            return;
        }
        BattleSkillParam skill = new BattleSkillParam();
        skill.UpdateSkillData(this, skillID, level, exSkillID, exLevel);
        skill.InitCoolTime();
        // Dictionary.Add throws if the slot already holds a skill, so call RemoveUseSkill (or
        // Reset) before refilling a slot.
        m_useSkillList.Add(index, skill);
    }

    public void RemoveUseSkill(uint key)
    {
        m_useSkillList.Remove(key);
    }
    /// <summary>
    /// スロットの情報を取得する
    /// </summary>
    public Dictionary<uint, BattleSkillParam> GetSkillList()
    {
        return m_useSkillList;
    }

    /// <summary>スキル取得
    /// </summary>
    public uint GetSkillID(uint index)
    {
        if (!m_useSkillList.ContainsKey(index))
        {
            return 0;
        }
        // Returns 0 both for an empty slot and when no skill is stored at that index.
        return m_useSkillList[index].NormalId;
    }
    public BattleSkillParam GetSkill(uint index)
    {
        if (!m_useSkillList.ContainsKey(index))
        {
            return null;
        }
        return m_useSkillList[index];
    }

    /// <summary>
    /// サーバのスキルIDからスロットインデックスを取得する
    /// </summary>
    /// <param name="skillServerId"></param>
    /// <returns></returns>
    public byte GetSkillSlotFromServerId(uint skillServerId)
    {
        var enumerator = m_useSkillList.GetEnumerator();
        // Scans the slots in dictionary order and returns the first whose normal or Ex skill
        // matches the server ID. The byte cast keeps only the low 8 bits of the slot key.
        while (enumerator.MoveNext())
        {
            BattleSkillParam param = enumerator.Current.Value;

            // 通常スキルとExスキルをチェックして一致するものを返す
            if (param.ExistSkill && SkillTableHelper.IdForServer(param.GetSkillData()) == skillServerId)
            {
                return (byte)enumerator.Current.Key;
            }
            else if (param.ExistExSkill && SkillTableHelper.IdForServer(param.GetExSkillData()) == skillServerId)
            {
                return (byte)enumerator.Current.Key;
            }
        }

        return 14; // 見つからない場合
    }

    /// <summary>
    /// サーバから指定したIDのスキルデータを持っているか確認して、持っている場合はスキルデータを返す
    /// </summary>
    /// <param name="serverSkillId"></param>
    /// <returns></returns>
    public SKILL_DATA GetSkillDataFromServerId(uint serverSkillId)
    {
        var enumerator = m_useSkillList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            BattleSkillParam param = enumerator.Current.Value;

            // 通常スキルとExスキルをチェックして一致していたら返す
            BattleSkillParam.BattleSkillData skillData = param.GetHasSkillDataForServerId(serverSkillId);
            // The normal-versus-Ex check is done by BattleSkillParam; if no slot has the ID, the
            // result is null.
            if (skillData != null)
            {
                return skillData.skillData;
            }
        }
        return null;
    }

    /// <summary>
    /// 指定のスキルアクションを除いて、全てのスキルクールタイムをリセットする
    /// </summary>
    /// <param name="skillActionID"></param>
    public void ResetCoolTimeExcluding(uint skillActionID)
    {
        foreach (KeyValuePair<uint, BattleSkillParam> data in m_useSkillList)
        {
            bool exclude = false;
            // 指定のスキルアクションを除く
            foreach (var skillAction in data.Value.GetSkillData().skillActions)
            {
                if (skillAction.id == skillActionID)
                {
                    exclude = true;
                    break;
                }
            }

            if (!exclude)
            {
                data.Value.OnResetSkill();
            }
        }
    }

    /// <summary>クールタイムのリセット
    /// </summary>
    public void ResetCoolTime(uint skillid)
    {
        var enumerator = m_useSkillList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var data = enumerator.Current;
            // Compares NormalId only, and stops after the first matching slot, so Ex IDs and later
            // duplicates are not reset.
            if (data.Value != null
                && data.Value.NormalId == skillid)
            {
                data.Value.OnResetSkill();
                return;
            }
        }
    }

    /// <summary>クールタイム処理
    /// </summary>
    public void UpdateCoolTime()
    {
        var enumerator = m_useSkillList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var data = enumerator.Current;
            // Derived classes can override CanUpdateCoolTime to pause cooldowns per slot; the base
            // only skips null entries.
            if (CanUpdateCoolTime(data.Key, data.Value))
            {
                data.Value.UpdateCoolTime();
            }
        }
    }

    /// <summary>クールタイムの更新が可能かを返す
    /// </summary>
    protected virtual bool CanUpdateCoolTime(uint slot, BattleSkillParam skill)
    {
        if (skill == null)
        {
            return false;
        }
        return true;
    }

    //--------------------------------
    /// <summary>スキルオブジェクトID取得
    /// </summary>
    //--------------------------------
    public uint GetSkillObjectID()
    {
        uint nowID = skillObjectID;
        // Hands out the current value and then increments, so after construction or Reset the
        // first ID is 1.
        skillObjectID++;

        return nowID;
    }

    //--------------------------------
    /// <summary>スキルオブジェクト追加
    /// </summary>
    //--------------------------------
    public void AddSkillObject(uint skillObjectID, ISkillObject skillObject)
    {
        // Throws if the ID is already registered; IDs from GetSkillObjectID do not repeat until
        // Reset sets the counter back to 1.
        skillObjectList.Add(skillObjectID, skillObject);
    }

    //--------------------------------
    /// <summary>スキルオブジェクト所持確認
    /// </summary>
    //--------------------------------
    public bool HasSkillObject(uint skillObjectID)
    {
        return skillObjectList.ContainsKey(skillObjectID);
    }


    //--------------------------------
    /// <summary>スキルオブジェクト取得
    /// </summary>
    //--------------------------------
    public ISkillObject GetSkillObject(uint skillObjectID)
    {
        ISkillObject resultSkillObject;
        if (skillObjectList.TryGetValue(skillObjectID, out resultSkillObject))
        {
            return resultSkillObject;
        }
        return null;
    }

    //--------------------------------
    /// <summary>スキルオブジェクト消滅
    /// </summary>
    //--------------------------------
    public void VanishSkillObject(uint skillObjectID)
    {
        ISkillObject resultSkillObject;
        if (skillObjectList.TryGetValue(skillObjectID, out resultSkillObject))
        {
            if (resultSkillObject != null)
            {
                // Vanishing calls OnVanish before unregistering; RemoveSkillObject unregisters
                // without telling the object, and RemoveAllSkillObject calls OnDelete instead.
                resultSkillObject.OnVanish();
            }
            skillObjectList.Remove(skillObjectID);
        }
    }

    public void RemoveSkillObject(uint skillObjectID)
    {
        ISkillObject resultSkillObject;
        if (skillObjectList.TryGetValue(skillObjectID, out resultSkillObject))
        {
            skillObjectList.Remove(skillObjectID);
        }
    }

    public void RemoveAllSkillObject()
    {
        foreach (KeyValuePair<uint, ISkillObject> pair in skillObjectList)
        {
            ISkillObject skillObj = pair.Value;
            if (skillObj != null)
            {
                skillObj.OnDelete();
            }
        }

        // Cleared after the loop, because changing a Dictionary while it is being enumerated
        // throws.
        skillObjectList.Clear();
    }

    /// <summary>モーション情報を全部読む
    /// </summary>
    public virtual void LoadAllMotion()
    {
    }

    /// <summary>滅気状態を更新します
    /// </summary>
    public virtual void UpdateEnvervation()
    {
    }

    /// <summary>正面が0度地点から何度で自分から見た左向いてると判断されるか
    /// </summary>
    [SerializeField]
    private float m_leftAngle = 90f;
    public float LeftAngle
    {
        get
        {
            return m_leftAngle;
        }
    }


    /// <summary>正面が0度地点から何度で自分から見た右向いてると判断されるか
    /// </summary>
    [SerializeField]
    private float m_rightAngle = 270f;
    public float RightAngle
    {
        get
        {
            return m_rightAngle;
        }
    }

    //Unity-Methods------------------------/
    //Awake info...
    void Awake()
    {
        // Effect owner, effect root and cached transform are only set here, so they are null until
        // Awake has run.
        ExternalForceCtrl = null ;
        effectOwner = new EffectOwner();
        EffectRoot = EffectRootController.FindEffectRoot();
        CachedTransform = transform;
    }

    //Start info...
    virtual protected void Start()
    {
    }

    //OnDestroy
    virtual protected void OnDestroy()
    {
        // Disposes the effect owner created in Awake, then deletes every registered skill object.
        effectOwner.Dispose();

        RemoveAllSkillObject();
    }

    /// <summary>
    /// Readies the unit for reuse and disables it. Unity's editor also calls a MonoBehaviour method
    /// named Reset when the component is added or reset.
    /// </summary>
    public void Reset()
    {
        AbnormalStatusFlags = 0;

        // スキルをクリア
        m_useSkillList.Clear();

        // Creates a new instance, so handlers subscribed to the old ImmobilizedFlag's OnStart and
        // OnEnd are no longer attached.
        ImmobilizedFlag = new FlagControl();

        // 無効化
        IsEnable = false;

        // パーツリセット
        m_parts.Clear();

        // ターゲットマーカーリセット
        m_targetMarker = 0;

        // Restarts numbering so the next GetSkillObjectID returns 1.
        skillObjectID = 1;

        RemoveAllSkillObject();
    }

    /// <summary>ベクトルのX成分からDIRECTIONに変換
    /// </summary>
    public static DIRECTION VectorToDirection(float x_vec)
    {
        // Positive x means LEFT, and 0 or negative means RIGHT; DirectionToVector maps LEFT back
        // to +1 and RIGHT to -1.
        if (x_vec > 0)
        {
            return DIRECTION.LEFT;
        }
        else
        {
            return DIRECTION.RIGHT;
        }
    }

    /// <summary>DIRECTIONをVector3に変換
    /// </summary>
    public static Vector3 DirectionToVector(DIRECTION dir)
    {
        float x_vec = dir == DIRECTION.LEFT ? 1.0f : -1.0f;
        return new Vector3(x_vec, 0.0f, 0.0f);
    }

    public static DIRECTION AngleToDirection(uint angle)
    {
        // 0°が左向き
        if (angle < 180)
        {
            // 0 to 179 degrees count as left: 90 gives LEFT, and 180 gives RIGHT.
            return DIRECTION.LEFT;
        }
        else
        {
            return DIRECTION.RIGHT;
        }
    }

    public float GetAngleFromDirection()
    {
        return GetAngleFromDirection(Direction);
    }

    public float GetAngleFromDirection(DIRECTION direction)
    {
        // Any value other than LEFT uses the right angle; the serialized defaults are 90 and 270.
        if( direction == DIRECTION.LEFT )
        {
            return LeftAngle;
        }
        else
        {
            return RightAngle;
        }
    }
    
    /// <summary>敵かどうか
    /// </summary>
    public static bool IsEnemyTeam(BattleData data1, BattleData data2)
    {
        return data1.TeamId != data2.TeamId;
    }
    public static bool IsEnemy(BattleData sourceBattleData, BattleData targetBattleData)
    {
        // Stricter than IsEnemyTeam: the target also has to be one that can be chosen for hate.
        return ((targetBattleData.cantHateTarget == false) && (IsEnemyTeam(sourceBattleData, targetBattleData))); //ヘイトの対象になる＆敵チーム
    }

    /// <summary>味方かどうか
    /// </summary>
    public static bool IsFriendTeam(BattleData data1, BattleData data2)
    {
        return data1.TeamId == data2.TeamId;
    }

    /// <summary>率をサーバー送信用に整数に変換
    /// </summary>
    public static uint GetRateForServer(float rate)
    {
        // Scales by 10000 and drops the fraction: 0.1234 becomes 1234.
        return (uint)(rate * 10000);
    }

    public bool MatchObjectType(uint requiredTargetType)
    {
        uint targetType = (uint)this.ObjectType;
        // Treats the object type as a bit mask: this unit matches if its type shares at least one
        // bit with the required mask.
        if (0 == (targetType & requiredTargetType))
        {
            // 対象外
            return false;
        }
        return true;
    }
    /// <summary>
    /// 有効になるTARGET判定
    /// </summary>
    public bool IsTarget(SKILL_ACTION_DATA skillActionData, BattleData targetBattleData)
    {
        // ターゲット[targetType]
        if (skillActionData.targetType == null)
        {
            // A null target type matches nothing.
            return false;
        }

        // 建造物無効[isInvalidBuilding]
        if (skillActionData.isInvalidBuilding && targetBattleData.IsBuilding)
        {
            return false;
        }

        // ターゲット対象種類[TargetType]
        bool result = false;
        // Any target type not listed here leaves the result false.
        switch (skillActionData.targetType)
        {
            case TARGET_TYPE.ALL:      // 全体
                result = true;
                break;
            case TARGET_TYPE.ENEMY:    // 敵のみ
                {
                    if (this.TeamId != targetBattleData.TeamId)
                    {
                        result = true;
                    }
                }
                break;
            case TARGET_TYPE.SELF:          // 自分のみ
                {
                    // Compared by reference, so only the same component instance counts as self.
                    if (this == targetBattleData)
                    {
                        result = true;
                    }
                }
                break;
            case TARGET_TYPE.ALLY:        // 味方のみ
                {
                    if (this.TeamId == targetBattleData.TeamId)
                    {
                        result = true;
                    }
                }
                break;
            case TARGET_TYPE.ENEMY_PLAYER:  // 敵　プレイヤーのみ
                {
                    var type = targetBattleData.ObjectType;
                    // Only players on other teams pass; destruction objects are excluded.
                    if (this.TeamId != targetBattleData.TeamId && type != ObjectType.DestructionObject
                        && (targetBattleData.IsPlayer || targetBattleData.IsNpcPlayer))
                    {
                        // NPC players count as players for this check.
                        result = true;
                    }
                }
                break;
        }

        return result;
    }

    #region フィールド
    /// <summary>パーツを持つ
    /// </summary>
    private Dictionary<uint, BattleData> m_parts = new Dictionary<uint, BattleData>();

    /// <summary>
    /// Next skill object ID to hand out; starts at 1 and goes back to 1 on Reset.
    /// </summary>
    private uint skillObjectID = 1;
    private Dictionary<uint, ISkillObject>		skillObjectList	= new Dictionary<uint, ISkillObject>();

    /// <summary>使用行動の規制フラグ
    /// </summary>
    public CharacterPrivateFlag	privateFlag	= new CharacterPrivateFlag(null);

    public FlagControl ImmobilizedFlag = new FlagControl();

    /// <summary>使用スキルリスト
    /// </summary>
    private Dictionary<uint, BattleSkillParam> m_useSkillList = new Dictionary<uint, BattleSkillParam>();

    /// <summary>ターゲットマーカー
    /// </summary>
    [SerializeField]
    mission_protocol.enum_objecttype m_targetMarker = 0;
    #endregion
}
