/*
 * An attack hitbox: a trigger box or capsule on the AttackCollision layer with a kinematic
 * Rigidbody frozen on every axis. Static helpers put it on a new child named "AttackCollision" or
 * on an existing object. SetupBox and SetupCapsule activate it with an ID, a shape and a lifetime;
 * Update counts the lifetime down, and Clear deactivates the object and drops the attack
 * parameters. While active, OnTriggerStay adds each DamageCollisionComponent it touches to
 * EnterObjects once, skipping objects recorded through AddHittingObject. The hit list is reset
 * only by a setup or by Clear, so an object marked as hit is not entered again during that
 * activation.
 */
using System.Collections.Generic;
using UnityEngine;


using Griffon;
using Griffon.ObjectState;
using GriffonData;

//攻撃判定（主にプレイヤー、敵キャラクターに使用）
public class AttackCollisionComponent : MonoBehaviour
{
    /// <summary>
    /// Box size.y and capsule height are raised to at least this value.
    /// </summary>
    static public float AttackCollisionMinimumHeight = 2; //あたり判定の最少高さ
    /// <summary>
    /// ID given by the setup overloads that take no ID.
    /// </summary>
    static public int DummyCollisionID = 1; //ダミー扱いのID
    /// <summary>
    /// ID while inactive; Clear writes int.MinValue, which is the same value.
    /// </summary>
    static public int InactiveCollisionID = int.MinValue; //非Activeの際のID
    /// <summary>
    /// A limitTime equal to this never counts down, so the hitbox stays until Clear.
    /// </summary>
    static public float WaitInfinity = float.MaxValue; //無限待機の値

    /// <summary>
    /// Starting capacity of EnterObjects.
    /// </summary>
    private const int CollisionEnterObjectCapacity = 50;

    private int _ID = InactiveCollisionID;
    /// <summary>
    /// The one collider this component drives, found in Awake; it is either a box or a capsule.
    /// </summary>
    private Collider _hitCollider;
    /// <summary>
    /// Damage components touched since the last ClearEnterObjects, each listed once thanks to
    /// registeredObjects.
    /// </summary>
    public List<DamageCollisionComponent> EnterObjects;
    private List<GameObject> HittingObjects; //ターン内にヒット済みのオブジェクトリスト
    /// <summary>
    /// GameObjects behind EnterObjects, kept for the duplicate check in OnTriggerStay.
    /// </summary>
    private List<GameObject> registeredObjects;
    /// <summary>
    /// Remaining lifetime in seconds.
    /// </summary>
    private float limitTime;

    private bool IsExistCollider()
    {
        return _hitCollider != null;
    }

    //BoxCollider
    private BoxCollider AttackBoxCollider {
        // The as cast gives null when the collider is a capsule, so SetupBox on a capsule hitbox
        // throws a NullReferenceException.
        get{ return _hitCollider as BoxCollider;}
        set{ _hitCollider = value;}
    }

    //CapsuleCollider
    private CapsuleCollider AttackCapsuleCollider {
        get{ return _hitCollider as CapsuleCollider;}
        set{ _hitCollider = value;}
    }

    //識別番号のアクセサ
    public int ID
    {
        get{ return _ID;}
        set{ _ID = value;}
    }

    //攻撃力を設定（行動パラメータより取得）
    public AttackParameter AttackParam { get; private set; }

    //行動パラメータを設定（行動パラメータより取得）
    public Griffon.ObjectState.SkillAction SkillAction { get; private set; }

    //スキルテーブル取得
    public uint SkillID
    {
        get
        {
            // 0 when there is no AttackParam, as for dummy setups or after Clear.
            return SkillData != null ? SkillTableHelper.IdForServer( SkillData ) : 0;
        }
    }

    public SKILL_DATA SkillData { get { return AttackParam != null ? AttackParam.SkillData : null; } }

    public SKILL_ACTION_DATA SkillActionData { get { return AttackParam != null ? AttackParam.SkillActionData : null; } }

    public ISkillSelfCondition SkillSelfCondition { get { return AttackParam != null ? AttackParam.SkillSelfCondition : null; } }

    /// <summary>
    /// The collider is added before AddComponent because Awake, which looks the collider up and
    /// then calls Clear, runs inside AddComponent. The kinematic, gravity-free, fully frozen
    /// Rigidbody lets trigger callbacks fire while only transform changes move the object.
    /// </summary>
    private static AttackCollisionComponent AttachAttackCollision(GameObject attachTargetObject, System.Action<GameObject> AddCollision)
    {
        attachTargetObject.layer = LayerMask.NameToLayer(Layer.AttackCollision);

        AddCollision(attachTargetObject);

        Rigidbody rigid = Griffon.Utility.AddSingleComponent<Rigidbody>(attachTargetObject);
        rigid.isKinematic = true;
        rigid.useGravity = false;
        rigid.constraints =  RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ |
                             RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;


        return attachTargetObject.AddComponent<AttackCollisionComponent>();
    }

    /// <summary>
    /// Creates a child at the parent's origin with unit scale; LookRotation(Vector3.forward) is the
    /// identity rotation.
    /// </summary>
    private static AttackCollisionComponent AddAttackCollision(GameObject parentObject, System.Action<GameObject> AddCollision)
    {
        GameObject attackCollisionObject = new GameObject("AttackCollision");
        AttackCollisionComponent result = AttachAttackCollision(attackCollisionObject, AddCollision);

        result.gameObject.name = "AttackCollision";
        result.transform.parent = parentObject.transform;
        result.transform.localScale = Vector3.one;
        result.transform.localPosition = Vector3.zero;
        result.transform.localRotation = Quaternion.LookRotation(Vector3.forward);

        return result;
    }            

    /// <summary>
    /// Unit-size trigger box with no physics material; SetupBox sets the real centre and size.
    /// </summary>
    private static void AddBoxCollider(GameObject gameObject)
    {
        BoxCollider bc = Griffon.Utility.AddSingleComponent<BoxCollider>(gameObject);

        bc.material = null;
        bc.size = Vector3.one;
        bc.center = Vector3.zero;
        bc.isTrigger = true;
    }

    public static AttackCollisionComponent AddAttackBoxCollision( GameObject parentObject)
    {
        return AddAttackCollision( parentObject, AddBoxCollider);
    }

    public static AttackCollisionComponent AttachAttackBoxCollision( GameObject attachTaretObject)
    {
        return AttachAttackCollision( attachTaretObject, AddBoxCollider);
    }

    /// <summary>
    /// Unit-radius, unit-height trigger capsule; SetupCapsule sets the real shape.
    /// </summary>
    private static void AddCapsuleCollider(GameObject gameObject)
    {
        CapsuleCollider cc = Griffon.Utility.AddSingleComponent<CapsuleCollider>(gameObject);

        cc.material = null;
        cc.radius = 1.0f;
        cc.height = 1.0f;
        cc.center = Vector3.zero;
        cc.isTrigger = true;
    }

    public static AttackCollisionComponent AddAttackCapsuleCollision( GameObject parentObject)
    {
        return AddAttackCollision(parentObject, AddCapsuleCollider);
    }

    public static AttackCollisionComponent AttachAttackCapsuleCollision( GameObject attachTaretObject)
    {
        return AttachAttackCollision( attachTaretObject, AddCapsuleCollider);
    }

    /// <summary>
    /// Lists are created before Clear runs, since Clear calls HittingObjects.Clear().
    /// </summary>
    private void Awake()
    {
        EnterObjects = new List<DamageCollisionComponent>(CollisionEnterObjectCapacity);
        HittingObjects = new List<GameObject>();
        registeredObjects = new List<GameObject>();

        //BoxColliderを得る
        AttackBoxCollider = this.gameObject.GetComponent<BoxCollider>();

        // A box takes priority; the capsule is looked up only when no box is present.
        if( IsExistCollider() == false )
        {
            //CapsuleColliderを得る
            AttackCapsuleCollider = this.gameObject.GetComponent<CapsuleCollider>();
        }

        //初期化
        Clear();
    }

    void Update()
    {
        // An exact comparison with float.MaxValue; that value only comes from WaitInfinity.
        if( limitTime != WaitInfinity )
        {
            //残り時間カウント
            limitTime -= Time.deltaTime;

            // Example: limitTime 0.5 with 0.1 s frames goes 0.4, 0.3, … and Clear runs in the
            // frame where it first drops below zero.
            if(limitTime < 0)
            {
                //残り時間が過ぎたら判定OFF
                Clear();
            }
        }
    }

    /// <summary>
    /// Find returns null when no entry equals the target.
    /// </summary>
    private bool IsRegisteredObject(GameObject target)
    {
        return registeredObjects.Find(obj => obj.Equals(target)) != null;
    }

    //Collision開始
    void OnTriggerStay(Collider collider)
    {
        // Skips objects already entered this round or already hit; objects without a
        // DamageCollisionComponent are never recorded, so they are checked again each frame.
        if( IsRegisteredObject(collider.gameObject) == false &&
            IsHittingObject(collider.gameObject) == false)
        {
            //ダメージコンポーネントを取得
            DamageCollisionComponent com = collider.gameObject.GetComponent<DamageCollisionComponent>();
            if( com != null )
            {
                EnterObjects.Add( com );
                registeredObjects.Add(collider.gameObject);
            }
        }
    }

    /// <summary>
    /// Both lists are cleared together so the duplicate check stays in step with EnterObjects; the
    /// hit list is left alone.
    /// </summary>
    public void ClearEnterObjects()
    {
        EnterObjects.Clear();
        registeredObjects.Clear();
    }

    //設定されているあたり判定がアクティブかどうか
    public bool IsActive()
    {
        return gameObject.IsActiveInHierarchy();
    }

    //初期設定
    public void SetupBox( Vector3 center, Vector3 size)
    {
        // Dummy box that never expires.
        SetupBox( DummyCollisionID, center, size, WaitInfinity);
    }

    /// <summary>
    /// The parameters are stored before the ID is read from them, so a null attackParam throws. The
    /// ID is the skill action's actionId.
    /// </summary>
    public void SetupBox(AttackParameter attackParam, Griffon.ObjectState.SkillAction skillAction, Vector3 center, Vector3 size, float _limitTime)
    {
        //行動パラメータを保存
        SkillAction = skillAction;
        AttackParam = attackParam;

        // actionId is cast to int for the ID.
        SetupBox((int)AttackParam.SkillActionData.actionId, center, size, _limitTime);
    }

    public void SetupBox(int id, Vector3 center, Vector3 size, float _limitTime)
    {
        //判定ON
        gameObject.SetActive(true);

        //ID設定
        ID = id;

        AttackBoxCollider.center = center;
        // Example: size (2, 0.5, 3) becomes (2, 2, 3).
        AttackBoxCollider.size = new Vector3( size.x, Mathf.Max( AttackCollisionMinimumHeight, size.y), size.z);
        AttackBoxCollider.enabled = true;
        limitTime = _limitTime;
        // A new box activation starts with empty entered and hit lists.
        ClearEnterObjects();
        HittingObjects.Clear();
    }

    public void SetupCapsule(Vector3 center, float radius, float height)
    {
        // Dummy capsule that never expires.
        SetupCapsule( DummyCollisionID, center, radius, height, WaitInfinity);
    }

    public void SetupCapsule(int id, Vector3 center, float radius, float height, float _limitTime)
    {
        //判定ON
        gameObject.SetActive(true);

        //ID設定
        ID = id;

        AttackCapsuleCollider.center = center;
        AttackCapsuleCollider.radius = radius ;
        // Example: height 0.5 becomes 2; the radius is used as given.
        AttackCapsuleCollider.height = Mathf.Max(AttackCollisionMinimumHeight, height);
        AttackCapsuleCollider.enabled = true;
        limitTime = _limitTime;
        // Unlike SetupBox, EnterObjects and registeredObjects are kept here and stay filled until
        // ClearEnterObjects.
        HittingObjects.Clear();
    }

    //判定OFF
    public void Clear()
    {
        //ID設定
        ID = int.MinValue;
        // float.MinValue is not WaitInfinity; EnterObjects and registeredObjects are not cleared
        // by Clear.
        limitTime = float.MinValue;
        HittingObjects.Clear();

        //判定OFF
        gameObject.SetActive(false);

        //行動パラメータをクリア
        AttackParam = null;
        // SkillID, SkillData and the other getters return 0 or null from now on.
        SkillAction = null;
    }

    //ヒットしたオブジェクトに該当オブジェクトが含まれているか？
    public bool IsHittingObject(GameObject target)
    {
        // Equals on GameObject compares object identity.
        return HittingObjects.Find( obj => obj.Equals(target)) != null;
    }

    //ヒットしたオブジェクト登録
    public void AddHittingObject( GameObject target)
    {
        // No duplicate check; IsHittingObject already keeps OnTriggerStay from re-entering these
        // objects.
        HittingObjects.Add( target);
    }
}
