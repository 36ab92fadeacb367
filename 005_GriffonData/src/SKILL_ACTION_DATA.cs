using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// スキルアクション情報
    /// </summary>
    [ProtoContract]
    public class SKILL_ACTION_DATA
    {
        /// <summary>
        /// SKILL_ACTION_ID SKILL_ACTION_ID
        /// </summary>
        [ProtoMember(1)]
        public uint id;

        /// <summary>
        /// スキルアクションの名前 (必須項目です) GFD-2897
        /// </summary>
        [ProtoMember(2)]
        public string name;

        /// <summary>
        /// スキルアクションのタイプ GFD-2883
        /// </summary>
        [ProtoMember(3)]
        public SKILL_ACTION_TYPE skillType;

        /// <summary>
        /// ターゲットタイプ
        /// </summary>
        [ProtoMember(4)]
        public TARGET_TYPE? targetType;

        /// <summary>
        /// ダメージタイプ
        /// </summary>
        [ProtoMember(5)]
        public DAMAGE_TYPE damageType;

        /// <summary>
        /// 物理攻撃力 (必須項目です) GFD-2900
        /// </summary>
        [ProtoMember(6)]
        public float PhysicalAttack;
   
        /// <summary>
        /// Only tags identify fields. They run out of source order (hpRateAttackBerserker is 65,
        /// boxCollosionX is 69) and go up to 73, so renumbering any member breaks exchange between
        /// peers, and a new member needs a number not used here. protobuf-net does not write
        /// numeric zeros or false, so an unset value and an explicit 0 read back alike. Nullable
        /// enums such as targetType, exAttackType and trajectory read back as null when absent,
        /// kept apart from their zero values. nextSkillActionData and synchroSkillActionData use
        /// AsReference, so a chain that reaches the same SKILL_ACTION_DATA instance twice comes
        /// back sharing that instance rather than holding copies.
        /// </summary>
        [ProtoMember(7)]
        public float MagicAttack;

        [ProtoMember(8)]
        public float RepulsiveForce;

        /// <summary>
        /// 特殊アクションタイプ GFD-2886
        /// </summary>
        [ProtoMember(9)]
        public EX_ATTACK_TYPE? exAttackType;

        /// <summary>
        /// 特殊アクションタイプ引数 GFD-2887
        /// </summary>
        [ProtoMember(10)]
        public float exAttackParam;

        /// <summary>
        /// 親スキルのパラメータを参照する GFD-2888
        /// </summary>
        [ProtoMember(11)]
        public bool referenceToParent;

        /// <summary>
        /// ダメージ(戦士)
        /// </summary>
        [ProtoMember(12)]
        public float hpRateAttackWarrior;
        
        /// <summary>
        /// ダメージ(剣豪)
        /// </summary>
        [ProtoMember(13)]
        public float hpRateAttackSwordMaster;

        /// <summary>
        /// ダメージ(聖騎士)
        /// </summary>
        [ProtoMember(14)]
        public float hpRateAttackPaladin;

        /// <summary>
        /// ダメージ(狂戦士)
        /// </summary>
        [ProtoMember(65)]
        public float hpRateAttackBerserker;

        /// <summary>
        /// ダメージ(闘士)
        /// </summary>
        [ProtoMember(15)]
        public float hpRateAttackFighter;

        /// <summary>
        /// ダメージ(武闘家)
        /// </summary>
        [ProtoMember(16)]
        public float hpRateAttackMonk;

        /// <summary>
        /// ダメージ(暗殺者)
        /// </summary>        
        [ProtoMember(17)]
        public float hpRateAttackAssasin;

        /// <summary>
        /// ダメージ(忍者)
        /// </summary>
        [ProtoMember(66)]
        public float hpRateAttackNinja;

        /// <summary>
        /// ダメージ(魔法使い)
        /// </summary>
        [ProtoMember(18)]
        public float hpRateAttackMagician;

        /// <summary>
        /// ダメージ(魔導師)
        /// </summary>
        [ProtoMember(19)]
        public float hpRateAttackWarlock;

        /// <summary>
        /// ダメージ(魔術師)
        /// </summary>
        [ProtoMember(20)]
        public float hpRateAttackWizard;

        /// <summary>
        /// ダメージ(錬金術師)  
        /// </summary>
        [ProtoMember(67)]
        public float hpRateAttackAlchemist;

        /// <summary>
        /// ダメージ(近接クリーパー)
        /// </summary>
        [ProtoMember(21)]
        public float hpRateAttackMeleeCreep;
        
        /// <summary>
        /// ダメージ(魔法クリーパー)
        /// </summary>
        [ProtoMember(22)]
        public float hpRateAttackCasterCreep;

        /// <summary>
        /// ダメージ(強敵クリーパー)
        /// </summary>
        [ProtoMember(23)]
        public float hpRateAttackSuperCreep;
        
        /// <summary>
        /// ダメージ(属性クリーパー)
        /// </summary>
        [ProtoMember(24)]
        public float hpRateAttackAttributeCreep;

        /// <summary>
        /// ダメージ(その他)
        /// </summary>
        [ProtoMember(25)]
        public float hpRateAttackOther;

        /// <summary>
        /// ステータス異常状態
        /// </summary>
        [ProtoMember(26)]
        public EFFECT_TYPE conditionEffectType;

        /// <summary>
        /// ステータス異常引数
        /// </summary>
        [ProtoMember(27)]
        public float conditionEffectParam;

        /// <summary>
        /// 条件
        /// </summary>
        [ProtoMember(28)]
        public SkillActionDataCondition condition;

        /// <summary>
        /// 自分に適応される条件
        /// </summary>
        [ProtoMember(29)]
        public SkillActionDataCondition selfCondition;

        /// <summary>
        /// アトリビュート
        /// </summary>
        [ProtoMember(32)]
        public ATTRIBUTE attributeType;

        /// <summary>
        /// アトリビュート値
        /// </summary>
        [ProtoMember(33)]
        public int attributeValue;

        /// <summary>
        /// エフェクト
        /// </summary>
        [ProtoMember(34)]
        public int hitEffectID;

        /// <summary>
        /// 組み合わせ可能か
        /// </summary>
        [ProtoMember(35)]
        public bool canCombination;

        /// <summary>
        /// 対空
        /// </summary>
        [ProtoMember(36)]
        public bool antiBullet;

        /// <summary>
        /// 効果範囲
        /// </summary>
        [ProtoMember(37)]
        public float effectRadius;

        /// <summary>
        /// スキルの持続時間
        /// </summary>
        [ProtoMember(38)]
        public float limitTime;

        /// <summary>
        /// 怒り増減
        /// </summary>
        [ProtoMember(39)]
        public SKILL_HATECTRL_TYPE? hateCtrlType;

        /// <summary>
        /// 怒り増減引数
        /// </summary>
        [ProtoMember(40)]
        public int hateCtrlParam;

        /// <summary>
        /// ヒットストップ時間
        /// </summary>
        [ProtoMember(41)]
        public float hitstopTime;

        /// <summary>
        /// 建物に対して無効か
        /// </summary>
        [ProtoMember(42)]
        public bool isInvalidBuilding;

        //**********************************************************************************************************************

        /// <summary>
        /// トラジェクトリ
        /// </summary>
        [ProtoMember(43)]
        public BULLET_TRAJECTORY_TYPE? trajectory;

        /// <summary>
        /// 弾エフェクトのID
        /// </summary>
        [ProtoMember(44)]
        public uint bulletEffectID;

        /// <summary>
        /// 弾ヒット時に実行されるSkillActionID
        /// </summary>
        [ProtoMember(45)]
        public uint bulletAfterSkillID;

        /// <summary>
        /// 弾3Way
        /// </summary>
        [ProtoMember(46)]
        public float bullet3WayParam;

        /// <summary>
        /// カメラ追跡する弾かどうか
        /// </summary>
        [ProtoMember(47)]
        public bool isCameraChasedBullet;

        /// <summary>
        /// 貫通エフェクトのID
        /// </summary>
        [ProtoMember(48)]
        public uint passingEffectID;

        /// <summary>
        /// 向きに対する当たり判定の X method
        /// </summary>
        [ProtoMember(69)]
        public float boxCollosionX;

        /// <summary>
        /// 向きに対する当たり判定の Z method
        /// </summary>
        [ProtoMember(70)]
        public float boxCollosionZ;


        /// <summary>
        /// エフェクトに対するダメージ継続サイクル
        /// </summary>
        [ProtoMember(49)]
        public float damageCycle;

        //**********************************************************************************************************************

        /// <summary>
        /// ??開始時に再生するエフェクトID
        /// </summary>
        [ProtoMember(50)]
        public uint putinStartEffectID;

        /// <summary>
        /// ??継続時に再生するエフェクトID
        /// </summary>
        [ProtoMember(51)]
        public uint putinLoopEffectID;

        /// <summary>
        /// ??連動方式
        /// </summary>
        [ProtoMember(52)]
        public PUTIN_LINK_TYPE? putinLinkType;

        /// <summary>
        /// 背後からのヒット時の追加ダメージ
        /// </summary>
        [ProtoMember(53)]
        public uint backstabAddDamage;

        /// <summary>
        /// 背後からのヒット時のエフェクトID
        /// </summary>
        [ProtoMember(54)]
        public int backstabHitEffectID;

        [ProtoMember(55)]
        public float linkOffset;

        //**********************************************************************************************************************

        /// <summary>
        /// 追加でこのスキルアクションを包括しているスキルも実行する場合にそのSkillActionID
        /// </summary>
        [ProtoMember(56)]
        public uint nextSkillActionID;

        /// <summary>
        /// 追加で実行するスキルアクションのデータ
        /// </summary>
        [ProtoMember(57, AsReference=true)]
        public SKILL_ACTION_DATA nextSkillActionData;

        /// <summary>
        /// 演出単発再生時に同時再生するスキルアクションのID
        /// </summary>
        [ProtoMember(58)]
        public uint synchroSkillActionID;

        /// <summary>
        /// 演出単発再生時に同時再生するスキルアクションのデータ
        /// </summary>
        [ProtoMember(59, AsReference=true)]
        public SKILL_ACTION_DATA synchroSkillActionData;

        /// <summary>
        /// 排出されるSummonKeyのID
        /// </summary>
        [ProtoMember(60)]
        public uint summonID;

        //**********************************************************************************************************************

        /// <summary>
        /// 移動範囲
        /// </summary>
        [ProtoMember(61)]
        public float moveRange;

        /// <summary>
        /// 移動速度
        /// </summary>
        [ProtoMember(62)]
        public float moveSpeed;
        
        /// <summary>
        /// 貫通
        /// </summary>
        [ProtoMember(63)]
        public bool penetrable;

        /// <summary>
        /// 攻撃動作部分 触らないで。
        /// </summary>
        [ProtoMember(64)]
        public uint actionId;

        /// <summary>
        /// 攻撃動作部分 触らないで(旧仕様)。
        /// </summary>
        [ProtoMember(68)]
        public bool isConditionOnly;

        /// <summary>
        /// ダウン/拘束に対する追加ダメージ
        /// </summary>
        [ProtoMember(71)]
        public bool isConditionAddDamage;

        /// <summary>
        /// ダウン中に対する追加ダメージ
        /// </summary>
        [ProtoMember(72)]
        public uint downAddDamageRate;

        /// <summary>
        /// スタン中(拘束除く)に対する追加ダメージ
        /// </summary>
        [ProtoMember(73)]
        public uint stunAddDamageRate;
    }
}
