/*
 * Drives a network-controlled battle object from server notifications. It smooths position updates
 * and turns actions into state-machine requests, bullets and skill actions. Move notifications
 * call SetMoveDestination, which sets a speed that closes the gap in MoveTime seconds. UpdateMove
 * then steps the transform toward lastPosition every frame, and on arrival ResetMove clears the
 * motion. isArrived, isReservedMoveStop and isDashing are shared between the notify handlers and
 * UpdateMove, and teleport, respawn and instant-move handlers reset them. battleData is fetched in
 * Start, and most handlers return early while it is null.
 */
using UnityEngine;
using System.Collections.Generic;

using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using Griffon.mission_protocol;
using GriffonData;

/// <summary>
/// リモートオブジェクトのコントローラ．
/// </summary>
public class RemoteObjectController : MonoBehaviour
{
    /// <summary>
    /// 移動に掛かる時間．
    /// </summary>
    const float MoveTime = 0.3f;

    /// <summary>
    /// 移動ベクトル反映位置．
    /// </summary>
    private Vector3 lastPosition = Vector3.zero;

    /// <summary>
    /// BattleData.
    /// </summary>
    private BattleData battleData;

    /// <summary>
    /// 移動スピード.
    /// </summary>
    private float moveSpeed;

    /// <summary>
    /// 移動予約されているか.
    /// </summary>
    private bool isReservedMoveStop = true;

    //移動完了管理フラグ
    private bool isArrived = true;

    /// <summary>
    /// 突進攻撃中.
    /// </summary>
    private bool isDashing;

    /// <summary>
    /// transform.
    /// </summary>
    private Transform CachedTransform { get; set; }

    /// <summary>
    /// Yields 0 while no BattleData has been found.
    /// </summary>
    private uint ObjectID { get { return (uint)((battleData == null)?0:battleData.ObjectID); } }


    /// <summary>
	/// 初期化.
	/// </summary>
	void Awake()
	{
        this.CachedTransform = this.transform;
	}

    /// <summary>
    /// 開始処理.
    /// </summary>
    public void Start()
    {
        // The target starts at the spawn point. isArrived starts true, so nothing moves until a
        // destination is set.
        lastPosition = this.CachedTransform.position;
        // Fetched in Start rather than Awake. The null checks in Update and in the handlers cover
        // the frames before this runs.
        battleData = gameObject.GetComponent<BattleData>();
        UpdateNormalAction();
    }

    /// <summary>
    /// 終了処理.
    /// </summary>
	public void OnDestroy()
	{
	}

    /// <summary>
    /// 更新処理.
    /// </summary>
    public void Update()
    {
        if (battleData == null || battleData.StateCtrl == null) return; 

        // An object with no active state is pushed into IDLE on every frame.
        if (battleData.StateCtrl.GetActiveState() == Griffon.ObjectState.OBJECT_STATE.NONE )//アイドルステートに遷移
        {
            battleData.StateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.IDLE);
		}

        UpdateMove();
    }

    /// <summary>
    /// 移動処理.
    /// </summary>
    /// <returns>移動中かどうか</returns>
    private bool UpdateMove()
    {
        // Returns false when no destination is pending.
        if(isArrived == true) return false;

        Vector3 currentPosition = this.CachedTransform.position;
        float distance = Vector3.Distance(lastPosition, currentPosition);
        // Arrival needs both a distance within 1e-5 and no rotation in progress. While the object
        // is still turning, MoveTowards keeps stepping by zero and MOVE_REMOTE keeps being
        // requested.
        if(distance <= 0.00001f && !battleData.StateCtrl.IsRotating()) 	//注視点と自分の位置がほぼ一緒になった場合、移動を停止する
        {
            if (isReservedMoveStop)		//移動停止が予約されていたら
            {
				// RAPID_REMOTE is left alone, so an ongoing rapid attack is not cut short by
				// arriving.
				if(battleData.StateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.RAPID_REMOTE) battleData.StateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.IDLE);
                battleData.StateCtrl.IsFixedObjectDirectionForControl = false;	//方向固定を解除
                isReservedMoveStop = false;
            }
			// Snapping to lastPosition removes any leftover error. ResetMove also clears isDashing
			// and zeroes the move vector and speed on StateCtrl.
			ResetMove(lastPosition);
			CachedTransform.position = lastPosition;
			return false;
        }
        // MoveTowards never overshoots. For example, a 3-unit gap gives a speed of 3 / 0.3 = 10,
        // which at 60 fps is about 0.167 per frame, or 18 frames to arrive.
        Vector3 nextPos = Vector3.MoveTowards(currentPosition, lastPosition, this.moveSpeed * Time.deltaTime);
        this.CachedTransform.position = nextPos;
        // MOVE_REMOTE is requested on every moving frame, except while dashing or in RAPID_REMOTE.
        if (!isDashing && battleData.StateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.RAPID_REMOTE) //突進中・チャージアタック中以外のとき
        {
            this.battleData.StateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.MOVE_REMOTE); //移動ステートに遷移する
        }
        return true;
    }

	/// <summary>
	/// Only updates the bookkeeping and StateCtrl. Callers that need the object moved set the
	/// transform themselves.
	/// </summary>
	private void ResetMove(Vector3 pos) {
		isArrived = true;
		isReservedMoveStop = false;
		isDashing = false;
		battleData.StateCtrl.MoveVector = Vector3.zero;
		battleData.StateCtrl.MoveSpeed = 0f;
		lastPosition = pos;
	}

	/// <summary>
	/// The gap is measured from the current transform position, so a new notification mid-move
	/// restarts from where the object is now. A zero gap gives speed 0 and a zero vector, and the
	/// next UpdateMove then treats the object as arrived.
	/// </summary>
	private void SetMoveDestination(Vector3 dest) {
		Vector3 vmove = dest - CachedTransform.position;
		battleData.StateCtrl.MoveVector = vmove.normalized;
		lastPosition = dest;
		moveSpeed = vmove.magnitude / MoveTime;
		battleData.StateCtrl.MoveSpeed = moveSpeed;
		isArrived = false;
	}

	#region Notify
    /// <summary>
    /// 直接回転を行うか
    /// </summary>
    /// <returns>true:直接回転を行う。false:直接回転を行わない</returns>
    private bool IsNeedDirectRotate()
    {
        //カイス百足用の処理
        if (battleData.IsMob && battleData.mobData != null)
        {
            // Centipede mobs, the mob with the ID below, and any mob while the chat room is in
            // WantedGuildRoom mode face the exact received angle.
            if (MobTableHelper.isCentipede(battleData.mobData))
            {
                return true;
            }

            //巨像の鉢植え（大）
            if (battleData.MobID == 208330000)
            {
                return true;
            }

            //討伐報酬銀球倉庫（スチルデ）
            if (ChatRoomModel.Get().RoomMode == ChatRoomModel.ChatRoomMode.WantedGuildRoom)
            {
                return true;
            }
        }

        // Non-mobs, and mobs without mobData, never use direct rotation.
        return false;
    }

    /// <summary>
    /// 自由回転を行うか
    /// </summary>
    /// <returns>true:自由回転を行う。false:自由回転を行わない</returns>
    private bool IsNeedFreeRotate()
    {
        return battleData.StateCtrl.IsFreeRotateMode;
    }

    /// <summary>
    /// 移動通知受信イベント.
    /// </summary>
    /// <param name="objectID">objectID</param>
    /// <param name="position">position</param>
    /// <param name="velocity">velocity</param>
	public void OnRecvMoveNotify(uint objectID, vector2_xz_direction position, vector2_xz velocity, uint moveType)
	{
		if(battleData == null || battleData.StateCtrl == null) return;
		// Notifications for a dead object are dropped.
		if(battleData.IsDead) return;
               
		// Converts the server's xz position and velocity into Unity vectors.
		Vector3 p = NetworkManager.s2cVector(position);
		Vector3 v = NetworkManager.s2cVector(velocity);
        float mag = v.magnitude;
		// An instant move snaps the transform and facing and clears any pending smoothing, so
		// UpdateMove does nothing on the next frame.
		if (moveType == 1) { //瞬間移動
			ResetMove(p);
			battleData.CachedTransform.position = p;
			battleData.StateCtrl.DirectRotate((float)position.direction);
			return;
		}
		// A nonzero velocity cancels a reserved stop. Between back-to-back notifications the
		// object then reaches each point without dropping to IDLE, and only a zero-velocity notice
		// lets arrival request IDLE.
		if(mag <= 0.00001f)
		{
			isReservedMoveStop = true;	//速度ベクトルがゼロ => 移動停止を開始する．
		} else {
			isReservedMoveStop = false;
		}
        if (!IsNeedFreeRotate())
        {
            // Reduces the received angle to one of the DIRECTION values, which is compared with
            // the current facing below.
            DIRECTION objDir = BattleData.AngleToDirection(position.direction);
            //移動する必要がなくても、向きを変更しなければならない場合があるので、その時は移動ステートに変更する
            if (p.sqrMagnitude < 0.00001f && objDir != battleData.Direction)
            {
                battleData.StateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.MOVE_REMOTE);
            }

            // Direct rotation uses the exact received angle. The other branch turns to the reduced
            // DIRECTION.
            if (IsNeedDirectRotate())
            {
                battleData.StateCtrl.DirectRotate((float)position.direction);
            }
            else
            {
                battleData.StateCtrl.rotation(objDir);    //移動方向に合わせて向きを変更する
            }
        }
        else
        {
            // In free-rotate mode the raw angle is passed on, and no DIRECTION is computed.
            battleData.StateCtrl.SetFreeRotateAngle((float)position.direction);
        }
		// The destination is set after facing is handled and even for zero velocity, so a stop
		// notice still glides the object to the final point.
		SetMoveDestination(p);
	}

    /// <summary>
    /// Actionフラグ通知受信イベント.
    /// </summary>
    /// <param name="objectID">objectID</param>
    /// <param name="actionID">actionID</param>
    public void OnRecvActionNotify(uint objectID, uint serverSkillID, uint actionID, vector2_xz_direction position, uint abnormal_status_flag)
    {
		if(battleData == null || battleData.StateCtrl == null) return;
		if(battleData.IsDead) return;
                
		// Action ID 0 ends the remote special-attack state instead of starting one.
		if (actionID == 0) {
			this.battleData.StateCtrl.RequestStateEnd(Griffon.ObjectState.OBJECT_STATE.SP_ATK_REMOTE);
        }
		else {
			SKILL_ACTION_DATA skillActionData = SkillActionTableHelper.GetSkillActionData(actionID);
            SKILL_DATA skillData = SkillTableHelper.GetSkillDataFromServerId(serverSkillID);
            if(skillData == null) {
                Logger.CriticalError("OnRecvActionNotify : server skill id not found : " + serverSkillID);
            }

            // For a defence-category player, one of its own normal-attack actions is fired
            // directly, with no state change, movement or facing update.
            if(this.battleData.JobCategory == JOB_CATEGORY.DEFENCE && IsNormalAttackSkill(actionID)) {
                FireStandAloneSkill(skillData, skillActionData);
            } else {
                // FIXED_CONTROL actions keep the current position and facing. Other actions first
                // glide to the reported point and face its angle.
                if(skillActionData.trajectory != BULLET_TRAJECTORY_TYPE.FIXED_CONTROL) {
						SetMoveDestination(NetworkManager.s2cVector(position));
						battleData.StateCtrl.DirectRotate((float)position.direction);
                }
					battleData.StateCtrl.ForceChangeState(Griffon.ObjectState.OBJECT_STATE.SP_ATK_REMOTE, new Griffon.ObjectState.SkillActionExtend(skillData, skillActionData));
				// Starting a remote attack removes any invincibility.
				if(battleData.ConditionCtrl.IsInvincible()) battleData.ConditionCtrl.RemoveInvincible();
			}
		}
    }

    /// <summary>
    /// onRecvPopBullet.
    /// </summary>
    /// <param name="objectID">objectID</param>
    /// <param name="bulletObjectID">bulletObjectID</param>
    /// <param name="skillID">skillID</param>
    /// <param name="skillActionID">skillActionID</param>
    /// <param name="popPosition">popPosition</param>
    /// <param name="moveAngle">moveAngle</param>
    public void onRecvPopBullet(uint objectID, uint bulletObjectID, uint skillID, uint skillActionID, Vector3 popPosition, uint moveAngle)
    {
        if(battleData == null) return;
        
        SKILL_ACTION_DATA actionData = SkillActionTableHelper.GetSkillActionData(skillActionID);
        // Remote bullets get the owner's null skill condition, not a condition from the server.
        AttackParameter attackParam = new AttackParameter(SkillTableHelper.GetSkillDataFromServerId(skillID), actionData, battleData.SkillSelfCtrl.GetNullSkillCondition());
        // The spawn is chosen by skillType, and a type not listed here spawns nothing.
        if (actionData.skillType == SKILL_ACTION_TYPE.BULLET || actionData.skillType == SKILL_ACTION_TYPE.ON_METEOR || actionData.skillType == SKILL_ACTION_TYPE.STAND_WITH_BULLET) {
            //弾生成
            BulletController.CreateBullet(battleData, bulletObjectID, attackParam, popPosition, false, new BulletMovement(actionData, moveAngle));
        } else if (actionData.skillType == SKILL_ACTION_TYPE.THREEWAY_BULLET) {
            //3WAY弾生成
            BulletController.CreateBullet(battleData, bulletObjectID, attackParam, popPosition, false, new BulletMovement(actionData, moveAngle));
            // Side bullets take the next two IDs. Pop ID 40, for example, yields bullets 40, 41
            // and 42, and the two side bullets differ only in the boolean.
            BulletController.CreateBullet(battleData, bulletObjectID + 1, attackParam, popPosition, false, new ThreeWaySideBulletMovement(actionData, moveAngle, true, popPosition));
            BulletController.CreateBullet(battleData, bulletObjectID + 2, attackParam, popPosition, false, new ThreeWaySideBulletMovement(actionData, moveAngle, false, popPosition));
        } else if (actionData.skillType == SKILL_ACTION_TYPE.THREE_WAY_SWITCHBACK_BULLET) {
			BulletController.CreateBullet(battleData, bulletObjectID, attackParam, popPosition, false, new BulletMovement(actionData, moveAngle));
			BulletController.CreateBullet(battleData, bulletObjectID + 1, attackParam, popPosition, false, new SwitchBackBulletMovement(actionData, moveAngle, true, popPosition));
            BulletController.CreateBullet(battleData, bulletObjectID + 2, attackParam, popPosition, false, new SwitchBackBulletMovement(actionData, moveAngle, false, popPosition));
        } else if (SkillActionTableHelper.IsPutinSkillAction(actionData)) {
            PutinSkillController.CreateObject(battleData, bulletObjectID, attackParam, popPosition, moveAngle, null); // a remote shot carries no target object
        } else if (actionData.skillType == SKILL_ACTION_TYPE.RAMPART) {
			// The callback is empty, so unlike CreateNetworkRampart nothing is echoed back to the
			// network.
			RampartController.CreateRampart(battleData, bulletObjectID, attackParam, popPosition, obj => { });
		} else if (actionData.skillType == SKILL_ACTION_TYPE.CHARGE_BULLET) {
			// Charge bullets use StayBulletMovement, which takes neither the action data nor the
			// angle.
			BulletController.CreateBullet(battleData, bulletObjectID, attackParam, popPosition, false, new StayBulletMovement());
		} else if(actionData.skillType == SKILL_ACTION_TYPE.BULLET_PINGPONG) {
			BulletController.CreateBullet(battleData, bulletObjectID, attackParam, popPosition, false, new PingPongBulletMovement(actionData, moveAngle));
		}
    }

    /// <summary>
    /// onRecvVanishBullet.
    /// </summary>
    /// <param name="objectID">objectID</param>
    /// <param name="bulletObjectID">bulletObjectID</param>
    public void onRecvVanishBullet(uint objectID, uint bulletObjectID, uint skillID, uint skillActionID)
    {
        if(battleData == null) return;
        // Looks up the skill object registered under this ID on the owner, as AddSkillObject does
        // for ramparts.
        battleData.VanishSkillObject(bulletObjectID);
    }

	public void OnRecvChargeMoveNotify(uint objectID, vector2_xz_direction position, vector2_xz velocity, uint chargeLevel) {
		if(battleData == null || battleData.StateCtrl == null) return;
		// Reuses move handling with moveType 0, so a charge move is never instant. The charge
		// level below is still applied when OnRecvMoveNotify returns early for a dead object.
		OnRecvMoveNotify(objectID, position, velocity, 0);
		battleData.StateCtrl.ChargeLevel = chargeLevel;
		// A nonzero level forces RAPID_REMOTE or CHG_ATK, depending on IsRapidState. Zero ends
		// whichever of the two is active and leaves other states alone.
		if(battleData.StateCtrl.ChargeLevel != 0) {
			if(battleData.StateCtrl.IsRapidState()) {
				battleData.StateCtrl.ForceChangeState(Griffon.ObjectState.OBJECT_STATE.RAPID_REMOTE);
			} else {
				battleData.StateCtrl.ForceChangeState(Griffon.ObjectState.OBJECT_STATE.CHG_ATK);
			}
		} else {
			Griffon.ObjectState.OBJECT_STATE state = battleData.StateCtrl.GetActiveState();
			if(state == Griffon.ObjectState.OBJECT_STATE.RAPID_REMOTE) {
				battleData.StateCtrl.RequestStateEnd(Griffon.ObjectState.OBJECT_STATE.RAPID_REMOTE);
			} else if(state == Griffon.ObjectState.OBJECT_STATE.CHG_ATK) {
				battleData.StateCtrl.RequestStateEnd(Griffon.ObjectState.OBJECT_STATE.CHG_ATK);
			}
		}
	}

	private void FireStandAloneSkill(SKILL_DATA skillData, SKILL_ACTION_DATA skillActionData) {
		if(battleData == null || battleData.StateCtrl == null) return;
		AttackParameter attackParam = new AttackParameter(skillData, skillActionData, battleData.SkillSelfCtrl.GetNullSkillCondition());
		// Builds and fires the skill action immediately. The object's state is not changed.
		Griffon.ObjectState.SkillAction sa = Griffon.ObjectState.SkillAction.CreateSkillAction(battleData, attackParam);
		sa.FireSkillAction();
	}
	/// <summary>
	/// onRecvDashNotify.
        /// </summary>
	/// <param name="objectID">objectID</param>
	/// <param name="targetPosition">targetPosition</param>
	public void OnRecvDashNotify(uint objectID, vector2_xz targetPosition)
	{
		if(battleData == null || battleData.StateCtrl == null) return;
		if(battleData.IsDead) return;
				
		Vector3 position = NetworkManager.s2cVector(targetPosition);
		// DASH is forced with the target position before the destination is set.
		battleData.StateCtrl.ForceChangeState(Griffon.ObjectState.OBJECT_STATE.DASH, new Griffon.ObjectState.PositionExtend(ref position));
		SetMoveDestination(position);
		// With a stop reserved, arrival requests IDLE. isDashing keeps UpdateMove from requesting
		// MOVE_REMOTE during travel.
		isReservedMoveStop = true;
		isDashing = true;
		// The speed is overridden after SetMoveDestination, because that call sets the
		// MoveTime-based speed. With ActualMoveSpeed 4, for example, the dash travels at 6 units
		// per second whatever its length.
		moveSpeed = battleData.ActualMoveSpeed * 1.5f;
		battleData.StateCtrl.MoveSpeed = moveSpeed;
	}

    #endregion

	public void OnRecvResponseRespawn(playerinformation respawnplayer, uint resetposition) {
		if(battleData == null || battleData.StateCtrl == null) return;
		Vector3 respawnPos = NetworkManager.s2cVector(respawnplayer.baseinfo.position);
		// Resets the motion state to the respawn point. The transform itself is not moved here.
		ResetMove(respawnPos);
    }

	public void OnRecvTeleport(Vector3 position3D) {
		if(battleData == null || battleData.StateCtrl == null) return;
		// Clears the same flags as ResetMove but leaves the StateCtrl move vector and speed as
		// they were, then snaps the transform.
		isArrived = true;
		isReservedMoveStop = false;
		isDashing = false;
		lastPosition = position3D;
		battleData.CachedTransform.position = position3D;
	}

    public void OnRecvUpdatePrivateFlagNotify(uint objectID, uint[] privateFlags) {
        // Flags addressed to a different object ID are ignored.
        if(battleData == null || battleData.ObjectID != objectID) return;
        UpdatePrivateFlag(privateFlags);
        // Re-applies the private flags to BattleData after storing them.
        UpdateNormalAction();
    }

    public void UpdatePrivateFlag(uint[] privateFlags) {
        if(battleData == null) return;
        battleData.privateFlag.UpdatePrivateFlag(privateFlags);
    }

    private void UpdateNormalAction() {
        battleData.reflectPrivateFlag();
    }

    /// <summary>
    /// The argument is compared with skill action IDs. Slots 0 through 4 (five keys) are scanned,
    /// missing slots are skipped, and any matching action in those skills returns true.
    /// </summary>
    private bool IsNormalAttackSkill(uint skillID) {
        // Non-players and ID 0 always return false.
        if(!battleData.IsPlayer) return false;
        if(skillID == 0) return false;

        Dictionary<uint, BattleSkillParam> skillList = this.battleData.GetSkillList();
        BattleSkillParam skillParam;
        for(uint i=0; i<=4; i++) {
            if(skillList.TryGetValue(i, out skillParam) == false) continue;
            List<SKILL_ACTION_DATA> skillActionList = skillParam.GetSkillData().skillActions;
            foreach(SKILL_ACTION_DATA skillAction in skillActionList) {
                if(skillAction.id != skillID) continue;
                //該当するスキルあり
                return true;
            }
        }
        return false;
    }
}
