/*
 * Spawns and runs skill projectiles. Static factories work out a launch angle and spawn point from
 * skill action data, pick a movement strategy, create a GameObject carrying this component,
 * register it with the owner under a skill object ID, and parent an effect to it once that effect
 * has loaded. Each physics step the bullet counts down its lifetime, lets the movement strategy
 * move it through Move, checks the capsule collider's contacts for valid targets and deals damage
 * through the owner's hit controller. When the lifetime runs out, a hit ends it or it sinks below
 * ground, Delete may launch a follow-up skill action. DeleteBulletControl then unregisters the
 * bullet, puts its effects to dormancy, releases its condition reference and destroys the object.
 */
using Solleren.Griffon.Network;
using Griffon.mission_protocol;
using GriffonData;
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.Manager;



public class BulletController : MonoBehaviour , ISkillObject {

    /// <summary>
    /// Height of the hit capsule. InitBullet centres the capsule at half this height (y = 1), so it
    /// spans y = 0 to y = 2 in the bullet's local space.
    /// </summary>
    private const float BulletHeight = 2f;

    /// <summary>
    /// Key under which the owner's BattleData registers this bullet. CreateBullet refuses an ID the
    /// owner already holds, and DeleteBulletControl removes the entry again.
    /// </summary>
    public uint skillObjectID { get; private set; }

    /// <summary>
    /// Set to onDefaultHitBullet only when hit judging is on; BulletHit skips the call when this is
    /// null.
    /// </summary>
    private Action<BattleData> onBulletHit;

    public uint m_ownerID = 0; // 撃った目標のID
    private BattleData m_ownerBattleData; // 撃った目標のBattledata (当たり判定での敵味方判定で必要)
    /// <summary>
    /// Target-only skills can hit only this object, and a hit-judged bullet that expires without
    /// hitting anything still hits it.
    /// </summary>
    public BattleData targetObject; // こいつにあたったら、なんらかの追い打ち
    /// <summary>
    /// Measured in seconds. FixedUpdate subtracts fixedDeltaTime and deletes the bullet at zero or
    /// below, and hits and vanish checks end the bullet by setting this to 0.
    /// </summary>
    private float m_timeLimit = 0; // 弾の生存時間

    private SKILL_DATA skillData;
    private SKILL_ACTION_DATA skillActionData;
    private float m_size;  // 弾の大きさ(当たり判定範囲)
    /// <summary>
    /// When false the bullet gets no collider and never hits, and Delete skips follow-up skills for
    /// it.
    /// </summary>
    private bool m_useHitJudge;

    /// <summary>
    /// Set for the three REFLECT_SIMPLE/GRAVITY/SPHERE trajectories; it makes VanishCheck end the
    /// bullet once it drops below world y = 0.
    /// </summary>
    private bool isUndergroundVanish = false;

    private uint skillID
    {
        get
        {
            return SkillTableHelper.IdForServer(skillData);
        }
    }

    /// <summary>
    /// Strategy that moves the bullet. SetMovement gives it this controller, and FixedUpdate steps
    /// it.
    /// </summary>
    private IBulletMovement movement;

    //----------------------------------------

    private AttackCollisionComponent attackCol;

    private CapsuleCollider capsule;
    /// <summary>
    /// Most recent target passed to BulletHit. The warp follow-up reads it, and while it is null an
    /// expiring bullet still hits targetObject.
    /// </summary>
    private BattleData lastHitTarget;
    /// <summary>
    /// Camera following this bullet as a secondary target, if any. It is detached on teardown.
    /// </summary>
    private CameraComponent cameraComp;

    private AttackCollisionComponent AddAttackCollider()
    {
        return AttackCollisionComponent.AttachAttackCapsuleCollision(gameObject);
    }

    /// <summary>
    /// Object IDs already hit by a penetrating bullet, so each target is damaged at most once per
    /// bullet.
    /// </summary>
    private List<uint> m_hittingObjects = new List<uint>();

    /// <summary>
    /// Returns the yaw in whole degrees for a new bullet. Target-needing skills aim along the
    /// horizontal vector between owner and target; other skills use the owner's facing. Example:
    /// with the target along +X from the owner the yaw is 90, and a REFLECT_POSITIVE bullet turns
    /// that into 270 with even odds.
    /// </summary>
    private static uint GetBulletMoveAngleY(SKILL_ACTION_DATA skillActionData, BattleData ownerData, Vector3? targetPosition)
    {
        float degree;

        if (SkillActionTableHelper.IsNeedTargetSkill (skillActionData))
        {
            // Move-through bullets take the angle of the vector from the target back toward the
            // owner. With the owner at the origin and the target at (10,0,0), the vector is
            // (-10,0,0) and the yaw is 270.
            if (skillActionData.skillType == SKILL_ACTION_TYPE.BULLET_MOVE_THROUGH)
            {
                // 貫通タイプの矢はターゲット位置へは飛ばさずに、自身の角度を使う
				
			Vector3 differenceVector = ownerData.CachedTransform.position - targetPosition.Value;
			// Zeroing y keeps height differences from tilting the rotation, so only the yaw is
			// read.
			differenceVector.y = 0;
			degree = Quaternion.FromToRotation(Vector3.forward, differenceVector.normalized).eulerAngles.y;
            }
            else
            {
				Vector3 differenceVector = targetPosition.Value - ownerData.CachedTransform.position;
				differenceVector.y = 0;
				Quaternion quatAngle = Quaternion.FromToRotation(Vector3.forward, differenceVector.normalized);
				degree = quatAngle.eulerAngles.y;
			}
        }
        else
        {
            degree = ownerData.StateCtrl.GetObjectAngle();
        }

		// リフレクトタイプは半分の確率で逆向きに飛んでいく
        if ((skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.REFLECT_POSITIVE) &&(UnityEngine.Random.Range(0, 2) != 0))
        {
            degree += 180;
        }

    	// The float is truncated to uint, and after the reflect flip it can exceed 360. For
    	// example, 270.6 plus 180 becomes 450.
    	return (uint)degree;
    }
    /// <summary>
    /// Fires three bullets from one spawn point: a straight centre bullet and two
    /// ThreeWaySideBulletMovement bullets that differ only in the boolean flag. Only the centre
    /// bullet's ID and the owner's facing are reported through onPopBullet. Each side bullet takes
    /// its ID from its own GetSkillObjectID call.
    /// </summary>
    public static void MakeNetworkThreeWayBullet(BattleData battleData, AttackParameter attackParam, Vector3 offset)
    {
        NetworkSkillController networkControl = battleData.NetworkSkillCtrl;
        // isNetwork is passed as useHitJudge, so these bullets judge hits only when the owner has
        // a network skill controller. The same condition gates the pop report below.
        bool isNetwork = networkControl != null;
        uint objectID = battleData.GetSkillObjectID();
        float angle = battleData.StateCtrl.GetObjectAngle();
        // The offset is in the owner's local space, so (0,0,1) means one unit in front of the
        // owner.
        Vector3 popPosition = battleData.CachedTransform.TransformPoint(offset);
        CreateBullet(battleData, objectID, attackParam, popPosition, isNetwork, new BulletMovement(attackParam.SkillActionData, (uint)angle),
            delegate(BulletController bulletCtrl){});
        
        CreateBullet(battleData, battleData.GetSkillObjectID(), attackParam, popPosition, isNetwork,
                         new ThreeWaySideBulletMovement(attackParam.SkillActionData, (uint)angle, true, popPosition
                         ), null);
        CreateBullet(battleData, battleData.GetSkillObjectID(), attackParam, popPosition, isNetwork,
                         new ThreeWaySideBulletMovement(attackParam.SkillActionData, (uint)angle, false, popPosition
                         ), null);
        
        if (networkControl != null)
        {
            networkControl.onPopBullet(battleData, objectID, attackParam.SkillID, attackParam.SkillActionData.id, popPosition, (uint)angle);
        }
    }
    /// <summary>
    /// Same layout as MakeNetworkThreeWayBullet, with SwitchBackBulletMovement used for the two
    /// flanking bullets.
    /// </summary>
    public static void MakeNetworkSwitchBackBullet(BattleData battleData, AttackParameter attackParam, Vector3 offset)
    {
        NetworkSkillController networkControl = battleData.NetworkSkillCtrl;
        bool isNetwork = networkControl != null;
        uint objectID = battleData.GetSkillObjectID();
        float angle = battleData.StateCtrl.GetObjectAngle();
        Vector3 popPosition = battleData.CachedTransform.TransformPoint(offset);
        CreateBullet(battleData, objectID, attackParam, popPosition, isNetwork, new BulletMovement(attackParam.SkillActionData, (uint)angle),
            delegate(BulletController bulletCtrl) { });
        
        CreateBullet(battleData, battleData.GetSkillObjectID(), attackParam, popPosition, isNetwork,
                         new SwitchBackBulletMovement(attackParam.SkillActionData, (uint)angle, true, popPosition
                         ), null);
        CreateBullet(battleData, battleData.GetSkillObjectID(), attackParam, popPosition, isNetwork,
                         new SwitchBackBulletMovement(attackParam.SkillActionData, (uint)angle, false, popPosition
                         ), null);

        if (networkControl != null)
        {
            networkControl.onPopBullet(battleData, objectID, attackParam.SkillID, attackParam.SkillActionData.id, popPosition, (uint)angle);
        }
    }

    /// <summary>
    /// Spawns one hit-judged bullet and reports it to the network. OnResult receives null when a
    /// target-needing skill has no target position or when CreateBullet rejects the request;
    /// otherwise it receives the new controller.
    /// </summary>
    public static void CreateNetworkBullet(BattleData battleData, AttackParameter attackParam, Vector3 offset, Vector3? targetPosition, Action<BulletController> OnResult)
    {

        SKILL_ACTION_DATA skillActionData = attackParam.SkillActionData;
        if (SkillActionTableHelper.IsNeedTargetSkill(skillActionData))
        {
            // This check must come before GetBulletMoveAngleY, which reads targetPosition.Value
            // for target-needing skills.
            if (!targetPosition.HasValue) {

                OnResult.Invoke(null);
                return;
            }
        }

        uint skillObjectID = battleData.GetSkillObjectID();
        uint bulletAngle = GetBulletMoveAngleY(skillActionData, battleData, targetPosition);

        Vector3 popPosition;
        // Move-through bullets spawn at the target position rather than at the owner's offset.
        if (skillActionData.skillType == SKILL_ACTION_TYPE.BULLET_MOVE_THROUGH)
        {
            popPosition = targetPosition.Value;
        }
        else
        {
            popPosition = battleData.CachedTransform.TransformPoint(offset);
        }

        // The report is sent from the callback that CreateBullet invokes. For a successful spawn,
        // this waits until the bullet's effect has loaded and been attached.
        CreateBullet(battleData, skillObjectID, attackParam, popPosition, true,
                MakeMovement(skillActionData, bulletAngle),
                delegate(BulletController bulletCtrl)
        {
            if (battleData.NetworkSkillCtrl != null)
            {
                battleData.NetworkSkillCtrl.onPopBullet(battleData, skillObjectID, attackParam.SkillID, skillActionData.id, popPosition, bulletAngle);
            }
            OnResult.Invoke(bulletCtrl);
        }
                );
    }

    /// <summary>
    /// Spawns a bullet at a given world position; Delete uses this for STAY_BULLET follow-ups.
    /// Because no target is passed, the angle comes from the owner's facing.
    /// </summary>
    public static void CreateNetworkBulletForAfterSkill(BattleData battleData, AttackParameter attackParam, Vector3 popPosition, Action<BulletController> OnResult)
    {

        SKILL_ACTION_DATA skillActionData = attackParam.SkillActionData;
        // Returning here also keeps GetBulletMoveAngleY from reading the null target position
        // passed below.
        if (SkillActionTableHelper.IsNeedTargetSkill(skillActionData))
        {
            // 弾でさらに弾を撃てなくする
            OnResult.Invoke(null);
            return;
        }

        uint skillObjectID = battleData.GetSkillObjectID();
        uint bulletAngle = GetBulletMoveAngleY(skillActionData, battleData, null);

        CreateBullet(battleData, skillObjectID, attackParam, popPosition, true, 
                MakeMovement(skillActionData, bulletAngle),
                delegate(BulletController bulletCtrl) {
            if (battleData.NetworkSkillCtrl != null)
            {
                battleData.NetworkSkillCtrl.onPopBullet(battleData, skillObjectID, attackParam.SkillID, skillActionData.id, popPosition, bulletAngle);
            }
            OnResult.Invoke(bulletCtrl);
            }
        );
    }

    /// <summary>
    /// Chooses the movement strategy from the skill type. Ping-pong and stay bullets get their own
    /// movements; every other type moves straight at the given angle.
    /// </summary>
    private static IBulletMovement MakeMovement(SKILL_ACTION_DATA skillActionData, uint bulletAngle)
    {
        IBulletMovement retMovement = null;
        if (skillActionData.skillType == SKILL_ACTION_TYPE.BULLET_PINGPONG)
        {
            retMovement = new PingPongBulletMovement(skillActionData, bulletAngle);
        }
        else if (skillActionData.skillType == SKILL_ACTION_TYPE.STAY_BULLET)
        {
            retMovement = new StayBulletMovement();
        }
        else
        {
            retMovement = new BulletMovement(skillActionData, bulletAngle);
        }
        return retMovement;
    }

    /// <summary>
    /// Overload taking a target object. An explicit TargetPosition wins over the object's current
    /// position. Once the bullet exists, the object is stored as its targetObject for target-only
    /// hits and the expiry hit.
    /// </summary>
    public static void CreateNetworkBullet(BattleData battleData, AttackParameter attacParam, Vector3 offset, BattleData TargetObject, Vector3? TargetPosition, Action<BulletController> OnResult)
    {
        Vector3? targetPosition = null;
        if (TargetPosition.HasValue)
        {
            targetPosition = TargetPosition;
        }
        else if (TargetObject != null) 
        {
            targetPosition = TargetObject.CachedTransform.position;
        }

        CreateNetworkBullet(battleData, attacParam, offset, targetPosition,
        delegate(BulletController bulletCtrl)
        {
            if (bulletCtrl != null)
            {
                bulletCtrl.targetObject = TargetObject;
            }
            OnResult.Invoke(bulletCtrl);
        });
    }

    //弾を作る
    public static void CreateBullet(BattleData ownerObject, uint bulletObjectID, AttackParameter attackParam, Vector3 popPosition, bool useHitJudge, IBulletMovement movement, Action<BulletController> OnResult = null)
    {
        // Builds and registers the bullet at once, but on success OnResult fires only from the
        // effect-load callback. Each rejected request reports null instead.
        SKILL_ACTION_DATA skillActionData = attackParam.SkillActionData;

        if (skillActionData == null || ownerObject == null || movement == null)
        {
            Logger.Warning(string.Format("skillActionData: {0}, ownerObject: {1}, movement: {2}", skillActionData, ownerObject, movement));
            if(OnResult!=null) OnResult.Invoke(null);
            return;
        }

        // Refusing duplicate IDs keeps the owner from mapping one skill object ID to two bullets.
        if (ownerObject.HasSkillObject(bulletObjectID))
        {
            Logger.Error(string.Format("{0} already has bullet {1}", ownerObject.gameObject, bulletObjectID));
            if (OnResult != null) OnResult.Invoke(null);
            return;
        }

        GameObject bulletObject = new GameObject(string.Format("Bullet_{0}", bulletObjectID));


        //ID等のパラメーター登録
        BulletController bulletCtrl = bulletObject.AddComponent<BulletController>();
        // InitBullet must run before SetMovement, because SetMovement uses the cachedTransform
        // that InitBullet assigns.
        bulletCtrl.InitBullet(ownerObject, bulletObjectID, attackParam.SkillData, skillActionData, useHitJudge, popPosition, attackParam.SkillSelfCondition);
        bulletCtrl.SetMovement(movement);

        // The bullet is registered before its effect loads, so it already moves and checks hits
        // while its visual is pending.
        ownerObject.AddSkillObject(bulletObjectID, bulletCtrl);

        EffectLoadNotification notification = new EffectLoadNotification(ownerObject.effectOwner);
        notification.OnResultController = delegate(EffectController bulletEffectCtrl) 
        {
            if (bulletEffectCtrl == null)
            {
                if (OnResult != null) OnResult.Invoke(null);
                return;
            }
            // The bullet may have been destroyed while the effect was loading, and Unity's null
            // comparison reports a destroyed object as null. In that case the effect is put to
            // dormancy instead of attached.
            if (bulletObject == null)
            {
                bulletEffectCtrl.OnDormancy();
                return;
            }
            GameObject effectInstance = bulletEffectCtrl.gameObject;
            if (skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.GRAVITY_SIMPLE ||
                skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.GRAVITY_SPHERE ||
                skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.REFLECT_POSITIVE)
            {
                Animation anim = effectInstance.GetComponentInChildren<Animation>();
                if (anim != null)
                {
                    foreach (AnimationState animState in anim)
                    {
                        // The animation rate is moveSpeed / moveRange, the inverse of the lifetime
                        // InitBullet computes. With speed 5 and range 10 the rate is 0.5, so a
                        // one-second clip spans the bullet's 2-second flight.
                        animState.speed = skillActionData.moveSpeed / (skillActionData.moveRange);
                    }
                }
            }

            Transform effectInstanceTransform = effectInstance.transform;
            // Parenting under the bullet makes the effect follow it, and lets DeleteBulletControl
            // find it among the bullet's children.
            effectInstanceTransform.parent = bulletCtrl.cachedTransform;
            effectInstanceTransform.localPosition = Vector3.zero;
            effectInstanceTransform.localRotation = Quaternion.identity;
            effectInstanceTransform.localScale = Vector3.one;

            if (OnResult != null) OnResult.Invoke(bulletCtrl);
        };

        ownerObject.EffectRoot.CreateEffectToController((int)skillActionData.bulletEffectID, true, popPosition, notification);
    }

    public Transform cachedTransform;
    private Rigidbody cachedRigidBody;

    /// <summary>
    /// The condition gets a reference in InitBullet. The flag below makes DeleteBulletControl
    /// remove that reference only once, even though teardown runs again from OnDestroy.
    /// </summary>
    ISkillSelfCondition skillSelfCondition;
    private bool isSkillSelfConditionReleased;

    private void InitBullet(BattleData ownerBattleData, uint _bulletObjectID, SKILL_DATA _skillData, SKILL_ACTION_DATA _skillActionData, bool useHitJudge, Vector3 popPosition, ISkillSelfCondition _skillSelfCondition)
    {
        // Copies the skill data, places the bullet, derives its lifetime and hit capsule, tags it,
        // and hooks up the camera.
        this.skillObjectID = _bulletObjectID;
        this.skillData = _skillData;

        this.cachedTransform = this.transform;
        this.m_ownerBattleData = ownerBattleData;
        this.m_useHitJudge = useHitJudge;
        skillSelfCondition = _skillSelfCondition;
        skillSelfCondition.AddReference();


        // The object has no parent yet, so this local position is the world position. Assigning
        // the parent on the next step keeps that world position.
        cachedTransform.localPosition = popPosition;

        cachedTransform.parent = BattleScene.GetInstance().GetBulletRoot().transform;


        this.skillActionData = _skillActionData;
        this.m_ownerID = this.m_ownerBattleData.ObjectID;


        // Ping-pong bullets travel out and back, covering double the distance. Range 10 at speed 5
        // gives 4 seconds, against 2 seconds for a straight bullet.
        if (skillActionData.skillType == SKILL_ACTION_TYPE.BULLET_PINGPONG)
        {
            m_timeLimit = (skillActionData.moveRange * 2) / (skillActionData.moveSpeed);
        }
        else if (skillActionData.skillType == SKILL_ACTION_TYPE.STAY_BULLET)
        {
            // Stay bullets use a fixed time from the table instead of distance over speed.
            m_timeLimit = skillActionData.limitTime;
        }
        else
        {
            m_timeLimit = (skillActionData.moveRange) / (skillActionData.moveSpeed);
        }


        this.m_size = skillActionData.effectRadius;

        // Only hit-judged bullets get a collider, the default damage handler and a rigidbody
        // reference used by Move.
        if (m_useHitJudge)
        {
            onBulletHit = onDefaultHitBullet;

            attackCol = AddAttackCollider();
            attackCol.SetupCapsule(new Vector3(0.0f, BulletHeight / 2, 0.0f), m_size, BulletHeight);
            cachedRigidBody = rigidbody;
        }

        if (skillActionData.skillType != SKILL_ACTION_TYPE.STAY_BULLET)
        {
            gameObject.tag = "Bullet";
        }
        else
        {
            gameObject.tag = "StayBullet";
        }
        
        
        if(		
			(skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.REFLECT_SIMPLE) ||
			(skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.REFLECT_GRAVITY) ||
			(skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.REFLECT_SPHERE)
		)
        {
            isUndergroundVanish = true;
        }

        // The camera follows only the local player's own bullets, and only when the chase flag is
        // set.
        if (skillActionData.isCameraChasedBullet && CharaManager.IsSelfObjectID(m_ownerID))
        {
            cameraComp = CameraUtil.FindCameraComponent();
            cameraComp.AttachSecondaryTargetObject(gameObject);            
        }
    }

    private void SetMovement(IBulletMovement _movement)
    {
        // Links the strategy back to this bullet, then turns the bullet to face the strategy's
        // move vector.
        this.movement = _movement;
        movement.SetControlBullet(this);
        cachedTransform.rotation = Quaternion.LookRotation(movement.moveVector);
    }

    public void Move(Vector3 moveVector)
    {
        // moveVector is per second and is scaled by the fixed step, so (0,0,10) at a 0.02 s step
        // moves 0.2 units. Bullets with a rigidbody move through MovePosition; others shift their
        // transform directly.
        if (cachedRigidBody != null)
        {
            cachedRigidBody.MovePosition(cachedRigidBody.position + moveVector * Time.fixedDeltaTime);
        }
        else
        {
            cachedTransform.localPosition = cachedTransform.localPosition + moveVector * Time.fixedDeltaTime;
        }
    }

    public void SetStatus(uint ownerID, float timeLimit, uint skillID, Vector3 startPos, float size)
    {
        // Overwrites owner, lifetime, action data, size and position directly, looking the action
        // up by ID. skillData and the collider are left as they were.
        m_ownerID = ownerID;
        m_timeLimit = timeLimit;
        skillActionData = SkillActionTableHelper.GetSkillActionData(skillID);
        m_size = size;
        cachedTransform.localPosition = startPos;
    }

    public void Delete()
    {
        // Follow-up skills run only for hit-judged bullets with a bulletAfterSkillID, and they
        // start where the bullet ends. A power bomb spawns at the bullet's position and yaw with
        // targetObject. A summon runs only when the owner is under local control, through the
        // player's network controller or the AI. A warp targets the last hit character. A stay
        // bullet spawns a new bullet there.
        if (m_useHitJudge)
        {
            if (skillActionData.bulletAfterSkillID != 0)
            {
                SKILL_ACTION_DATA nextActionData =
                    SkillActionTableHelper.GetSkillActionData(skillActionData.bulletAfterSkillID);
                if (nextActionData != null)
                {
                    AttackParameter nextAttackParam = new AttackParameter(skillData, nextActionData, skillSelfCondition);
                    if (SkillActionTableHelper.IsPutinSkillAction(nextActionData))
                    {
                        // パワーボム
                        Vector3 nextSkillOrigin = cachedTransform.position;
                        // The yaw is truncated to whole degrees, matching the uint angles used
                        // elsewhere.
                        uint angle = (uint)cachedTransform.rotation.eulerAngles.y;

                        PutinSkillController.MakeNetworkObject(m_ownerBattleData, nextAttackParam, nextSkillOrigin, angle, targetObject);
                    }
					else if (nextActionData.skillType == SKILL_ACTION_TYPE.OBJ_PLACE)
					{
						// 召喚(弾に着弾時に召喚)
						if (CharaManager.GetInstance().IsUnderControl(m_ownerBattleData.ObjectID))
						{
							if (m_ownerBattleData.IsPlayer)
							{
								m_ownerBattleData.NetworkSkillCtrl.OnSummonFromSkill(skillID, nextActionData, cachedTransform.position);
							}
							else
							{
								AIBase ownerAI = m_ownerBattleData.AI;
								if (ownerAI != null)
									ownerAI.OnFireSummonSkill(nextActionData, cachedTransform.position);
							}
						}
					}
                    else if (nextActionData.skillType == SKILL_ACTION_TYPE.TARGET_WARP)
                    {
                        // ワープはターゲットにかける
                        if (lastHitTarget != null)
                        {
                            m_ownerBattleData.NetworkSkillCtrl.OnSummonFromSkill(skillID,
                                nextActionData, lastHitTarget.ObjectID, lastHitTarget.CachedTransform.position);
                        }

                    }
                    else if (nextActionData.skillType == SKILL_ACTION_TYPE.STAY_BULLET)
                    {
                        CreateNetworkBulletForAfterSkill(m_ownerBattleData, nextAttackParam,
                                                  cachedTransform.position,
                                                  delegate(BulletController bulletCtrl)
                                                  {
                                                  }
                        );
                    }
                }
            }
        }

        // Stay bullets leave a passing effect at their final position; the notification callback
        // does nothing with it.
        if (skillActionData.skillType == SKILL_ACTION_TYPE.STAY_BULLET)
        {
            if (skillActionData.passingEffectID != 0)
            {
                EffectLoadNotification notification = new EffectLoadNotification(m_ownerBattleData.effectOwner);
                notification.OnResultGameObject = delegate(GameObject obj) { };
                m_ownerBattleData.EffectRoot.CreateEffect((int)skillActionData.passingEffectID, false, cachedTransform.position, notification);
            }
        }

        DeleteBulletControl();
    }


    public void OnDormancy()
    {
        // Tears down at once, without the follow-up skills that Delete runs.
        DeleteBulletControl();
    }
    private void DeleteBulletControl()
    {
        // Can run more than once: Delete, OnDormancy or a delete request reach it, and OnDestroy
        // reaches it again after Destroy takes effect.
        if (m_ownerBattleData != null)
        {
            m_ownerBattleData.RemoveSkillObject(skillObjectID);
        }
        if (cameraComp != null)
        {
            cameraComp.DetachSecondaryTargetObject(gameObject);
        }

        // Each child with an EffectController, such as the effect attached by CreateBullet, is
        // sent to dormancy before the bullet is destroyed. Any other child only logs an error.
        foreach (Transform effects in cachedTransform) // IL2CPP
        {
           EffectController ren = effects.gameObject.GetComponent<EffectController>();
           if (null != ren)
           {
               ren.OnDormancy();
           }
           else
           {
               Logger.Error("EffectController notfound");
           }
        }

        if (skillSelfCondition != null && !isSkillSelfConditionReleased)
        {
            isSkillSelfConditionReleased = true;
            skillSelfCondition.RemoveReference();
        }

        Destroy(gameObject);
    }

    private bool IsHittingID(uint id)
    {
        // Linear scan of the already-hit list.
        foreach (int i_id in m_hittingObjects) // IL2CPP
        {
            if (i_id == id)
            {
                return true;
            }
        }
        return false;
    }

    //当たり判定からの命令
    private void ColliderCheck()    //弾の当たり判定
    {
        // Reads the collider's entered objects for this step. FixedUpdate clears them afterwards,
        // so each step sees only fresh contacts.
        if (CharaManager.GetInstance() == null)
        {
            return;
        }
        if (!m_useHitJudge)
        {
            return;
        }

        foreach (DamageCollisionComponent impactObject in attackCol.EnterObjects) // IL2CPP
        {
            if (impactObject == null)
            {
                continue;
            }

            BattleData battleData = impactObject.MasterBattleData;

            if (battleData == null || battleData.gameObject == null || battleData.IsDead)
            {
                continue;
            }

            //撥ね返し処理はdamagedcontrollerに移動


            bool isTargetObject = false;
			// A character this penetrating bullet has already hit is never a target again.
			// Target-only skills accept only the designated targetObject, compared by reference;
			// other skills ask the owner whether the character is a valid target for this action.
			if (!IsHittingID(battleData.ObjectID))
			{
				if (SkillActionTableHelper.IsTargetOnly(skillActionData))
				{
					isTargetObject = ReferenceEquals(battleData, this.targetObject);
				}
				else
				{
					isTargetObject = m_ownerBattleData.IsTarget(skillActionData, battleData);
				}
			}
            
            if (isTargetObject)
            {
                BulletHit(battleData);
                // A non-penetrating bullet stops at its first target. Its lifetime is zeroed and
                // the loop ends, so FixedUpdate deletes it in the same step.
                if (skillActionData.penetrable)
                {
                    // 二重HIT防止
                    m_hittingObjects.Add(battleData.ObjectID);
                }
                else
                {
                    // 貫通しない
                    m_timeLimit = 0;
                    break;
                }
			}
		}
	}

	private void BulletHit(BattleData target)
	{
		// lastHitTarget is recorded even without a handler, and it drives both the warp follow-up
		// and the check that skips the expiry hit.
		if (onBulletHit != null)
		{
			onBulletHit(target);
		}
		lastHitTarget = target;
    }

    private void VanishCheck()
    {
        if (!isUndergroundVanish)
        {
            return;
        }

        // Below world y = 0 the lifetime is zeroed, and the bullet is deleted later in this same
        // step.
        if (cachedTransform.position.y < 0.0f)
        {
            m_timeLimit = 0;
        }
    }

    public void OnVanish()
    {
        m_timeLimit = 0;
    }

    public void OnDelete()
    {
        // Only flags the request. The next FixedUpdate tears the bullet down without running
        // Delete's follow-up skills.
        if (gameObject != null)
        {
            requestDelete = true;
        }
    }

    void OnDestroy()
    {
        DeleteBulletControl();
    }

    private bool requestDelete;
    void FixedUpdate()
    {
        // Order per step: countdown, movement, hit checks, vanish check, contact reset, then
        // deletion when time is up.
        if (requestDelete)
        {
            if (gameObject != null)
            {
                DeleteBulletControl();
            }
            return;
        }

        m_timeLimit -= Time.fixedDeltaTime;

        movement.OnFixedUpdate();

        ColliderCheck();
        VanishCheck();

        //撃った後にクリアしないといけない
        if (attackCol != null)
        {
            // Without this reset, contacts from earlier steps would be checked again in the next
            // step.
            attackCol.ClearEnterObjects();
        }


        //弾の時間が0になったら消し去る
        if (m_timeLimit <= 0)
        {
            // A hit-judged bullet with a targetObject that expires without hitting anything still
            // lands its hit on that target, wherever the target is.
            if (targetObject != null && m_useHitJudge && lastHitTarget == null) // IL2CPP
            {
                BulletHit(targetObject);
            }
            Delete();
        }
	}

    private void onDefaultHitBullet(BattleData targetData) 
    {
        // Queues damage at the bullet's position and notifies the self condition of the hit. A
        // non-penetrating bullet also sends a vanish-bullet message and zeroes its lifetime.
        m_ownerBattleData.HitCtrl.RequestAddDamage(skillData, skillActionData, cachedTransform.position, targetData);

        skillSelfCondition.OnSkillActionHit(m_ownerBattleData, skillData.selfCondition);

        if (!skillActionData.penetrable)
        {
            //弾消す事消してもばあい送る
            NetworkManager.SenderCL((SenderClient obj) =>
                            {
                                obj.Sendvanishbullet(m_ownerBattleData.ObjectID, skillObjectID, skillID, skillActionData.id);
                            }
                           );

            OnVanish();
        }
    }

    public void onProtectiveWallHit()
    {
        // A wall removes the bullet at once through OnDormancy, so no follow-up skill fires. Only
        // hit-judged bullets send the vanish message.
        if (m_useHitJudge)
        {
            NetworkManager.SenderCL((SenderClient obj) =>
                {
                    obj.Sendvanishbullet(m_ownerBattleData.ObjectID, skillObjectID, skillID, skillActionData.id);
                }
               );
        }
        OnDormancy();
    }
}
