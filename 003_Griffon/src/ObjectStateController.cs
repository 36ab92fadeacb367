/*
 * Runs one character's state machine, its turning, its death and respawn handling from server
 * messages, and its super armor toggling. States are queued with AddObjectState and built once in
 * Start. RequestState passes or drops each request by priority and overwrite rules, and keeps only
 * one pending request. Each Update first runs any deferred PostStart, then applies the pending
 * request, runs the active state, turns the model, ticks skill cool time and steps the
 * action-sequence enumerator. Restart resets the fields when the object is recycled from a pool
 * and defers PostStart to the next Update.
 */
using System;
using Griffon.mission_protocol;
using Griffon.ObjectState;
using Griffon.Condition;
using Game.Manager;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using GriffonData;

using playerinformation = Griffon.mission_protocol.playerinformation;
using public_drop_struct = Griffon.mission_protocol.public_drop_struct;
using private_drop_struct = Griffon.mission_protocol.private_drop_struct;
using enum_objecttype = Griffon.mission_protocol.enum_objecttype;

/// <summary>
/// オブジェクトの状態管理(ステート、フロー等)
/// </summary>
[ExecuteInEditMode]
public class ObjectStateController : MonoBehaviour
{
    // 不正なスキルIDをチェック
    public const uint	INVALID_SKILL_ID = 0;

	/// <summary>
	/// Keyed by (int)OBJECT_STATE, with one instance per registered state; the same instance is
	/// ended and restarted each time it is entered.
	/// </summary>
	public SortedList<int, ObjectStateBase> m_ObjectState = new SortedList<int, ObjectStateBase>();
	/// <summary>
	/// Set by UpdateState and kept after the state reports IsDone, which is why GetActiveState
	/// checks IsDone rather than null alone.
	/// </summary>
	public ObjectStateBase	m_ActiveState;
	/// <summary>
	/// Read only by SetupObjectState, which runs from Start, so IDs must be added before Start; a
	/// duplicate ID makes SortedList.Add throw there.
	/// </summary>
	private List<OBJECT_STATE>	m_setupStateList = new List<OBJECT_STATE>();
	
	private struct OBJECTSTATEREQUEST
	{
		public OBJECT_STATE State;
		public ObjectStateExtend Extend;
	}
	/// <summary>
	/// The single pending transition. State NONE means nothing is pending, an accepted request
	/// replaces the previous one, and UpdateState clears it after applying it.
	/// </summary>
	private OBJECTSTATEREQUEST m_stateRequest;

	[SerializeField]
	private Vector3	m_moveVector = Vector3.zero;
	[SerializeField]
	private float	m_moveSpeed = 0f;
	/// <summary>
	/// 255 is the rapid marker tested by IsRapidState; Restart and ResetRapidState put it back to
	/// 0.
	/// </summary>
	[SerializeField]
	private uint	m_chargeLevel = 0;	// ムーヴが必要

	[SerializeField]
	private Vector3 totalMoveVector = Vector3.zero;

	// 向きの更新を行うか
	private bool m_isRotate = false;
	[SerializeField]
	private float FreeRotateSpeed = 720.0f;				// フリー回転の回転速度(一秒間に回転する度数。180°=0.5秒)
	/// <summary>
	/// Target yaw for free-rotate mode; UpdateFreeRotate turns toward it at FreeRotateSpeed degrees
	/// per second.
	/// </summary>
	private float freeRotateAngle = 0.0f;				// フリー回転時の目標角度
	private bool m_isQuickRotate = false;

	// 戦闘用データへのポインタ
	private BattleData			m_battleData;
	// ダメージコントローラへの参照
	private DamageController	damageController;

	/// <summary>
	/// Invoked at the end of the NPC and player death handlers, after the death request, whether or
	/// not RequestState accepted it.
	/// </summary>
	public System.Action		OnDead;

	private ConditionController m_conditionController;
	/// <summary>
	/// Wanted super armor state; m_superArmorEnabled records whether this controller has already
	/// activated SUPER_ARMOR, so each activate or deactivate is sent once.
	/// </summary>
	private bool	m_requestSuperArmorCondition;
	private bool	m_superArmorEnabled;

    //! スキルキャンセル要求フラグ
    private bool    m_requestSkillCancel = false;

    // サーバから死亡情報を受け取ったかどうか判断する
    public bool isRecvServerDead { get; private set; }

	private Transform CachedTransform { get; set; }

	/// <summary>
	/// Raised from PostStart only when no server death has been received.
	/// </summary>
	public	event	System.Action<ObjectStateController>	OnStart;

	/// <summary>
	/// Raised after the new state's Restart, with the request's ID and extend data.
	/// </summary>
	public	event	System.Action<ObjectStateController, OBJECT_STATE, ObjectStateExtend>	OnChangeState;

    //! 再生要求された状態の初期化処理
    private System.Action OnRecyclePostStart;

	/// <summary>
	/// Needs a BattleData on the same GameObject, because DamageCtrl is read straight away. The
	/// ResetTransformCallback subscription is removed again in OnDestroy.
	/// </summary>
	void Awake()
	{
		m_battleData = gameObject.GetComponent<BattleData>();
		damageController = m_battleData.DamageCtrl;
		CachedTransform = transform;

		if( CharaManager.GetInstance() != null )
		{
			CharaManager.GetInstance().ResetTransformCallback += ResetTransformCallback;
		}
        isRecvServerDead = false;
	}

	void Start()
	{
		// States are built before PostStart, so a DEAD request made there can find a registered
		// DEAD state.
		SetupObjectState();

		m_conditionController = gameObject.GetComponent<ConditionController>();

        PostStart();
	}

	/// <summary>
	/// プールに追加される時に呼び出されます
	/// </summary>
	public void Restart()
	{
		// m_ObjectState is kept across recycling; only movement, rotation, death, armor and
		// request fields are reset.
		m_moveVector = Vector3.zero;

		m_moveSpeed = 0f;
		m_chargeLevel = 0;
		totalMoveVector = Vector3.zero;

		// 向きの更新を行うか
		m_isRotate = false;
		// 移動による向き更新を禁止
		IsFixedObjectDirectionForControl = false;
		IsFixedObjectDirectionForSkillAction = false;
		LockedDirection = DIRECTION.RIGHT;
		IsFreeRotateMode = false;

		freeRotateAngle = 0.0f;
		FreeRotateSpeed = 720.0f;

		m_isQuickRotate = false;
        isRecvServerDead = false;

		m_requestSuperArmorCondition = false;
		m_superArmorEnabled = false;

        m_requestSkillCancel = false;

		// Cleared without calling onStateEnd, so the next UpdateState has no previous state to
		// end.
		m_ActiveState	= null;
		InitStateRequest();

        OnRecyclePostStart = PostStart;
	}

    /// <summary>
    /// 初期化処理の後に実行される処理
    /// </summary>
    void PostStart()
	{
        // MOB死亡演出キャンセル後にHP0のままで上がることはありえないとは思うが念のため
        if ((m_battleData.IsPlayer && m_battleData.NowHp == 0) || isRecvServerDead)
        {
            // Goes through RequestState, so it is kept only if DEAD is registered and passes the
            // priority checks.
            RequestState(OBJECT_STATE.DEAD, new DeadExtend(true));
        }

        // A character already reported dead by the server does not announce its start.
        if (!isRecvServerDead && OnStart != null)
        {
            OnStart(this);
        }
	}

	/// <summary>
	/// キャラクターの表示/非表示を切り替えます
	/// </summary>
	public static void HideCharacter(GameObject gameObject, bool isHide)
	{
		gameObject.SetActiveForChildren(!isHide);
		// Only the children are toggled; the root stays active, so its components, this one
		// included, keep getting Update.
		gameObject.SetActive(true);
	}

	public void Hide(bool isHide)
	{
        HideCharacter(gameObject, isHide);
	}
	
	public void OnDestroy()
	{
		if( CharaManager.GetInstance() != null )
		{
			CharaManager.GetInstance().ResetTransformCallback -= ResetTransformCallback;
		}

		foreach(KeyValuePair<int, ObjectStateBase> state in m_ObjectState){
			if (state.Value != null){
				// Each created state is disposed; null entries are skipped.
				state.Value.Dispose();
			}
		}
	}

	public bool IsExistState(OBJECT_STATE stateID)
	{
		return m_ObjectState.ContainsKey((int)stateID);
	}

	public void AddObjectState(OBJECT_STATE stateID)
	{
		// Only queues the ID; the state object is created in Start.
		m_setupStateList.Add(stateID);
	}
	
	private void SetupObjectState()
	{
		// ステートの生成と登録
		foreach(OBJECT_STATE stateID in m_setupStateList)
		{
			var state = ObjectStateBase.MakeObjectState(m_battleData, stateID);
			m_ObjectState.Add((int)stateID,state);
		}
		m_setupStateList.Clear();
	}

	/// <summary>
	/// ステート遷移ができるかどうかを判定
	/// </summary>
	/// <returns>
	/// 今の状態、次のステートを引数渡しで受け取ります。
	/// ステート遷移を許可ならば、trueを遷移を許可しないならfalseを返します
	/// </returns>
	public static bool CanChangeState(OBJECT_STATE now, OBJECT_STATE next)
	{
		// Equal priority is allowed: with now at priority 5, a next state of priority 3 is
		// refused, and one of priority 5 or higher is accepted.
		int nextPriority = ObjectStateBase.GetObjectStatePriority(next);
		int nowPriority = ObjectStateBase.GetObjectStatePriority(now);

		if(nextPriority < nowPriority)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// 現在動いているステートの状態を取得します。
	/// 実行中のステートがない場合はNoneを返します。
	/// </summary>
	/// <returns>
	/// アクティブなステートのID
	/// アクティブなステートがなければOBJECT_STATE.NONEを返す
	/// </returns>
	public	OBJECT_STATE	GetActiveState()
	{
		// A finished state counts as NONE, so the character reads as idle until the next request
		// is applied.
		if(m_ActiveState != null && !m_ActiveState.IsDone())
		{
			return m_ActiveState.StateType;
		}

		return OBJECT_STATE.NONE;
	}

	/// <summary>
	/// リクエストされているステートの状態を取得します。
	/// 実行中のステートがない場合はNoneを返します。
	/// </summary>
	/// <returns>
	/// アクティブなステートのID
	/// アクティブなステートがなければOBJECT_STATE.NONEを返す
	/// </returns>
	public OBJECT_STATE GetRequestedState()
	{
		return m_stateRequest.State;
	}

	/// <summary>
	/// ステート遷移をリクエストします。
	/// リクエストしただけでは即時遷移されません。
	/// </summary>
	/// <param name="stateID">ステートのID</param>
	public	void RequestState(OBJECT_STATE stateID)
	{
		RequestState(stateID, null);
	}

	public void RequestState(OBJECT_STATE stateID, ObjectStateExtend extend)
	{
		// Unregistered IDs are dropped silently.
		if(!m_ObjectState.ContainsKey((int)stateID))	// そんなステートはない
		{
			return;
		}

		// The overwrite and priority rules against the active state apply only while it is still
		// running.
		if(m_ActiveState != null && !m_ActiveState.IsDone())
		{
			// 同じステートでの上書きの制約
			if(stateID == m_ActiveState.StateType)
			{
				switch(stateID)
				{
				// TIRED may replace itself and falls through to the priority check below.
				case(OBJECT_STATE.TIRED):
				break;

				// A running IDLE, MOVE or MOVE_REMOTE is not restarted by a request for the same
				// state.
				case(OBJECT_STATE.IDLE):
				case(OBJECT_STATE.MOVE):
				case(OBJECT_STATE.MOVE_REMOTE):	// 同じなら上書きしない
					return;

				case(OBJECT_STATE.CHG_ATK):
					return;

				// A repeated death request is ignored, and any pending non-death request is also
				// discarded, so nothing queued can lead out of death.
				case(OBJECT_STATE.DEAD):
				case(OBJECT_STATE.DEAD_BLOWOFF):
					if(m_stateRequest.State != OBJECT_STATE.NONE &&
						m_stateRequest.State != OBJECT_STATE.DEAD &&
						m_stateRequest.State != OBJECT_STATE.DEAD_BLOWOFF)
					{
						m_stateRequest.State = OBJECT_STATE.NONE;
						m_stateRequest.Extend = null;
					}
					return;

				case(OBJECT_STATE.SP_ATK):
					// The active SP_ATK state is cast to SkillAttack, and CanOverWrite decides
					// from the new extend whether the skill may restart itself.
					SkillAttack skillAttack = m_ActiveState as SkillAttack;
					if (!skillAttack.CanOverWrite(extend))
					{
						return;
					}
					break;
				}
			}

			// チャージ移動からの上書きの制約
			if(m_ActiveState.StateType == OBJECT_STATE.RAPID && stateID == OBJECT_STATE.MOVE)
			{
				return;
			}

			// 現在と要求ステートの制約
			if(!CanChangeState(m_ActiveState.StateType, stateID))
			{
				return;
			}
		}

		// リクエスト済みとリクエスト要求ステートの制約
		if(m_stateRequest.State != OBJECT_STATE.NONE)
		{
			if(!CanChangeState(m_stateRequest.State, stateID))
			{
				return;
			}
		}

		m_stateRequest.State = stateID;
		m_stateRequest.Extend = extend;
	}

	/// <summary>
	/// ステート遷移を制約を無視して強制でリクエストします。
	/// </summary>
	/// <param name="stateID">ステートのID</param>
	public void ForceChangeState(OBJECT_STATE stateID)
	{
		ForceChangeState(stateID, null);
	}

	public void ForceChangeState(OBJECT_STATE stateID, ObjectStateExtend extend)
	{
		// Skips every check, including whether the state exists; UpdateState logs unregistered IDs
		// with Logger.Error.
		m_stateRequest.State = stateID;
		m_stateRequest.Extend = extend;
	}

	/// <summary>
	/// 初期ステートを設定する
	/// </summary>
	public void SetInitializeState(OBJECT_STATE stateID)
	{
		ForceChangeState(stateID, null);
		// Applies the request at once instead of waiting for Update, ending whatever state is
		// active.
		UpdateState();
	}

	/// <summary>
	/// ステートを強制終了させます
	/// </summary>
	/// <param name="stateID"></param>
	public void RequestStateEnd(OBJECT_STATE stateID)
	{
		// 現在行っているステートの終了
		if(GetActiveState() == stateID && m_ActiveState != null)
		{
			m_ActiveState.onStateEnd();
			m_ActiveState = null;
		}

		// リクエストしているステートを取り消し
		if(m_stateRequest.State == stateID)
		{
			m_stateRequest.State = OBJECT_STATE.NONE;
			m_stateRequest.Extend = null;
		}
	}

	/// <summary>
	/// スキルの溜め攻撃を止める
	/// </summary>
	public void RequestPressedSkillCancel()
	{
		// Acted on in the next Update, and only if SP_ATK is active at that moment; otherwise the
		// flag is just cleared.
		m_requestSkillCancel = true;
	}

	/// <summary>
	/// リクエストされたステートを再生
	/// </summary>
	private void UpdateState()
	{
		if(m_stateRequest.State == OBJECT_STATE.NONE)
		{
			return;
		}

		// Before Start builds the states, the request stays pending and is applied once they
		// exist.
		if(m_ObjectState.Count == 0)
		{
			return;
		}

		int index = m_ObjectState.IndexOfKey((int)m_stateRequest.State);

		if (index < 0)
		{
			Logger.Error("State not found : " + m_stateRequest.State.ToString());
			return;
		}

		// 現在のステートの終了
		if (m_ActiveState != null){
			// Runs even when the same state is being re-entered (TIRED, or an overwritten SP_ATK),
			// since the same instance is ended and then restarted.
			m_ActiveState.onStateEnd();
		}

		m_ActiveState = m_ObjectState[(int)m_stateRequest.State];

		if (m_ActiveState != null){

			// Recomputed from the new request before Restart and applied after it, so a true value
			// set during the previous state through RequestSuperArmorCondition is replaced here.
			m_requestSuperArmorCondition = HasSuperArmorConditionInSkillTable(m_stateRequest);
			m_ActiveState.Restart(m_stateRequest.Extend);

			UpdateSuperArmorCondition();
		}

		if (OnChangeState != null){
			OnChangeState(this, m_stateRequest.State, m_stateRequest.Extend);
		}

		// Cleared only after a successful transition; the early returns above leave the request
		// pending.
		InitStateRequest();
	}

	private void InitStateRequest()
	{
		m_stateRequest.State = OBJECT_STATE.NONE;
		m_stateRequest.Extend = null;
	}

	/// <summary>
	/// ステートを更新する
	/// </summary>
	public virtual void Update()
	{
        // 再生要求された場合、状態を初期化
        if (OnRecyclePostStart != null)
        {
            // Runs before UpdateState, so a DEAD request made by PostStart is applied in this same
            // frame.
            OnRecyclePostStart();
            OnRecyclePostStart = null;
        }

        // スキルの溜め終了
        if (m_requestSkillCancel)
        {
            if (GetActiveState() == OBJECT_STATE.SP_ATK)
            {
                m_ActiveState.requestPresedSkillEnd();
            }
            m_requestSkillCancel = false;
        }

		// Transitions are applied before the active state's Update, so a newly entered state gets
		// Restart and its first Update in the same frame.
		UpdateState();

		if (m_ActiveState != null)
		{
			m_ActiveState.Update();
		}

		// モーション中の向きの更新でUpdate周期で呼ばれるものをここに呼び出し
		// 回転を更新する
		this.updateRotate(Time.smoothDeltaTime);

		// Ticks cool time only for the locally controlled character, see UpdateSkill.
		UpdateSkill();

		// Steps the sequence from RequestActionState one yield per frame, after the state and
		// rotation have been updated.
		UpdateActionState();
	}

	/// <summary>
	/// 物理演算の更新
	/// </summary>
	public void FixedUpdate()
	{
		if(m_ActiveState != null)
		{
			m_ActiveState.FixedUpdate();
		}
	}

	//-------------------------------------------------------------
	// キャラクター制御用
	//-------------------------------------------------------------
	public Vector3 MoveVector
{
		get { return this.m_moveVector; }
		set { this.m_moveVector = value; }
	}

	public float MoveSpeed
	{
		get { return this.m_moveSpeed; }
		set { this.m_moveSpeed = value; }
	}

	public uint	ChargeLevel
	{
		get { return this.m_chargeLevel; }
		set { this.m_chargeLevel = value; }
	}

	public Vector3 TotalMoveVector
{
		get { return this.totalMoveVector; }
		set { this.totalMoveVector = value; }
	}

	// ムーヴチャージが必要
	public bool IsRapidState()
	{
		// Only the marker value 255 counts as rapid; other charge levels do not.
		return this.m_chargeLevel == 255;
	}

	public void SetRapidState()
	{
		this.m_chargeLevel = 255;
	}
	public void ResetRapidState()
	{
		this.m_chargeLevel = 0;
	}

	// 向きの自動更新を禁止するかどうかの判定
	// 操作中か、スキル専用アクションの制御下にあるか？
	public bool IsLockRotate
	{
		get
		{
			// True if either lock is set; while it is true, updateRotate does nothing and
			// GetObjectAngle reports the transform's actual yaw.
			return IsFixedObjectDirectionForControl || IsFixedObjectDirectionForSkillAction;
		}
	}

	// 操作中に向きの変更を行わないかどうか
	public bool IsFixedObjectDirectionForControl { get; set; }

	// スキル専用アクションによる向きの固定
	// 向きの自動更新を禁止するか
	public bool IsFixedObjectDirectionForSkillAction { get; set; }

	// 向きの自動更新を禁止時の方向
	public DIRECTION LockedDirection { get; set; }

	public bool IsFreeRotateMode { get; set; }

	public void SetFreeRotateSpeed(float speed)
	{
		FreeRotateSpeed = speed;
	}

//-------------------------------------------------------------
// キャラクター制御用 座標操作動作
//-------------------------------------------------------------
	public bool IsChangeRorationFromMove(BattleData battleData, DIRECTION newDir)
	{
		// A locked character never reports a needed turn; otherwise a different direction, or a
		// yaw more than 0.00001 from that direction's angle, means it must turn.
		if (IsLockRotate) { return false; }
		// 方向が違えば回転の必要あり
		if (battleData.Direction != newDir) { return true; }
		// 相当角度の誤差がないか
		float nowY		= battleData.CachedTransform.localRotation.eulerAngles.y;
		float targetY	= battleData.GetAngleFromDirection(newDir);

		return Mathf.Abs(nowY - targetY) > 0.00001f;	// 角度の誤差があり過ぎるか
	}
	
	/**
		振り向きの設定
	*/
	public	void	rotation(DIRECTION direction)
	{
		// The logical direction changes at once; the transform follows over later frames in
		// UpdateNormalRotate.
		m_isRotate = true;
		m_battleData.Direction = direction;
	}

	public	void	rotation(float x_vec)
	{
		rotation(BattleData.VectorToDirection(x_vec));
	}

	public	void	quickRotate(DIRECTION direction)
	{
		// Clears any gradual turn; the next updateRotate snaps straight to the direction's angle.
		m_isQuickRotate = true;
		m_isRotate = false;
		m_battleData.Direction = direction;
	}

	public	void	quickRotate(float dirX)
	{
		m_isQuickRotate = true;
		m_isRotate = false;
		m_battleData.Direction = BattleData.VectorToDirection(dirX);
	}

	public void DirectRotate(float angle)
	{
		// Sets the yaw at once and derives Direction from the sign of forward.x. In free mode the
		// target is updated too, so UpdateFreeRotate does not turn the model back.
		m_isQuickRotate = false;
		m_isRotate = false;
		CachedTransform.localRotation = Quaternion.Euler(0, angle, 0);
		m_battleData.Direction = BattleData.VectorToDirection(CachedTransform.forward.x);

		if (IsFreeRotateMode)
		{
			freeRotateAngle = angle;
		}
	}

	public void SetFreeRotateAngle(float angle)
	{
		// Ignored outside free-rotate mode.
		if (IsFreeRotateMode == false){ return; }

		freeRotateAngle = angle;
	}

	public bool IsRotating()
	{
		return m_isRotate;
	}
	
	/// <summary>
	/// 方向の更新を行います
	/// </summary>
	/// <param name="delta"></param>
	private void updateRotate(float delta)
	{
		// While locked, quick and normal turn flags stay set and take effect after unlocking.
		// Otherwise a quick snap comes first, then free rotation, then a normal turn.
		if(IsLockRotate){ return; }

		if (m_isQuickRotate)
		{
			float angle = m_battleData.RightAngle;
			if (m_battleData.Direction == DIRECTION.LEFT)
			{
				angle = m_battleData.LeftAngle;
			}

			CachedTransform.localRotation = Quaternion.Euler(0, angle, 0);

			m_isQuickRotate = false;
		}
		else if (IsFreeRotateMode)
		{
			UpdateFreeRotate(delta);
		}
		else if (m_isRotate)
		{
			UpdateNormalRotate(delta);
		}
	}

	/// <summary>
	/// 通常のキャラクター回転を更新します
	/// </summary>
	private void UpdateNormalRotate(float delta)
	{
		// With LeftAngle 90, RightAngle 270, TurnAroundTime 0.2 and delta 0.02, Direction LEFT
		// gives diff -180, so y falls 18 degrees a frame from 90, wraps to 342, and on reaching
		// 252, between the two angles, snaps to endY 270.
		float y = CachedTransform.localRotation.eulerAngles.y;

		float leftAngle  = m_battleData.LeftAngle;
		float rightAngle = m_battleData.RightAngle;

		// Negative table angles are brought into 0 to 360 to match the range of eulerAngles.y.
		if (leftAngle  < 0 ){ leftAngle  += 360; }
		if (rightAngle < 0 ){ rightAngle += 360; }

		float diff = 0;
		float endY = 0;

		if ((int)m_battleData.Direction == (int)DIRECTION.LEFT)
		{
			// 差分計算
			diff = leftAngle - rightAngle;

			// 回転の最終位置(左/180°の場合)
			endY = rightAngle;
		}
		else
		{
			// 差分計算
			diff = rightAngle - leftAngle;

			// 回転の最終位置(右/0°の場合)
			endY = leftAngle;
		}

		float resultY = y + (diff / (float)m_battleData.TurnAroundTime) * delta;

		// A TurnAroundTime shorter than one frame snaps straight to the end angle.
		if((resultY > leftAngle && resultY < rightAngle) ||
			(m_battleData.TurnAroundTime < delta)
			)
		{
			resultY = endY;
			m_isRotate = false;
		}

		CachedTransform.localRotation = Quaternion.Euler( 0, resultY, 0);
	}

	/// <summary>
	/// フリー回転を更新します
	/// </summary>
	private void UpdateFreeRotate(float delta)
	{
		// At 720 degrees a second and delta 0.02, each frame turns 14.4 degrees, so from y 10
		// toward 100 it moves in 14.4-degree steps and snaps to 100 once the remaining gap is
		// under one step.
		float y = CachedTransform.localRotation.eulerAngles.y;

		if (Math.Abs(freeRotateAngle - y) < 0.00001f) { return; }

		// 現在との差異
		float diff = freeRotateAngle - y;

		// 回転方向
		float ySpeed = (diff < 0) ? -FreeRotateSpeed : FreeRotateSpeed;

		// 回転の向きは優先度が低い
		if (Mathf.Abs(diff) >= 180f)
		{
			if (diff < 0){ diff = 360 - diff; }
			else { diff -= 360; }

			ySpeed = -ySpeed;
		}

		// 前進分
		float addValue = ySpeed * delta;

		float resultY = y + addValue;

		if (Math.Abs(diff) < Math.Abs(addValue))
		{
			resultY = freeRotateAngle;
		}

		// Brings the result back into 0 to 360 before building the rotation.
		if (resultY > 360) { resultY %= 360; }
		else if (resultY < 0) { resultY = 360 - Mathf.Abs(resultY) % 360; }

		CachedTransform.localRotation = Quaternion.Euler(0, resultY, 0);
	}

	public bool isEndFreeRotate(float threshold = 0.0001f)
	{
		// Returns true while the yaw is still at least threshold away from the free-rotate target,
		// and false once it is within threshold.
		return !(Mathf.Abs(freeRotateAngle - CachedTransform.localRotation.eulerAngles.y) < threshold);
	}

	/// <summary>
	/// 現在のオブジェクトの角度を取得
	/// </summary>
	public float GetObjectAngle()
	{
		if (IsLockRotate)
		{
			// Under a lock the transform's world yaw is reported, not the angle of the logical
			// direction.
			return CachedTransform.rotation.eulerAngles.y;
		}
		else if(IsFreeRotateMode)
		{
			return freeRotateAngle;
		}

		return m_battleData.GetAngleFromDirection(m_battleData.Direction);
	}

	/// <summary>
	/// 座標リセット時のコールバック
	/// </summary>
	/// <param name="obj"></param>
	private void ResetTransformCallback(GameObject obj)
	{
		// Every registered controller receives this broadcast, so each one ignores resets meant
		// for other objects.
		if (gameObject != obj)
		{
			return;
		}

		// Movement and pending turns are cleared; totalMoveVector and the rotation itself are
		// kept.
		m_moveVector	= Vector3.zero;

		m_isRotate			= false;
		m_isQuickRotate		= false;
	}

	/// <summary>
	/// 死亡しているなら真
	/// </summary>
	/// <returns></returns>
	public bool IsDead()
	{
		OBJECT_STATE requestedState = m_stateRequest.State;
		OBJECT_STATE activeState = GetActiveState();

		// A pending death request counts too, so this is true from the moment a death is accepted,
		// before UpdateState applies it.
		if( activeState == OBJECT_STATE.DEAD ||
			requestedState == OBJECT_STATE.DEAD )
		{
			return true;
		}

		if( activeState == OBJECT_STATE.DEAD_BLOWOFF ||
			requestedState == OBJECT_STATE.DEAD_BLOWOFF )
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// 生存しているか
	/// </summary>
	/// <returns></returns>
	public static bool IsAlive(BattleData battleData)
	{
		// Reads BattleData's own flag, not this controller's states.
		return !battleData.IsDead;
	}

	/// <summary>
	/// スキルの管理をする
	/// </summary>
	void UpdateSkill()
	{
		if( false == CharaManager.IsSelfObjectID( m_battleData.ObjectID ) ) { 
			return;
		}
		
		m_battleData.UpdateCoolTime();
	}

	/// <summary>
	/// 攻撃パケットを受信
	/// </summary>
	/// <param name="data">Data.</param>
	public void OnRecvAttack(attack_param_struct data)
	{
		if(IsDead()){
			// 死亡しているなら, 何もしない
			return;
		}

		if (CharaManager.GetInstance().IsUnderControl(data.objectid))
		{
			// コントロール中は, 処理をしない
			return;
		}
	}

	public void OnRecvConditionDamage(condition_damage_struct damage)
	{
		foreach (uint value in damage.damages)
		{
			// Each packed value has the amount in its low 24 bits and a second argument in its top
			// 8 bits: 0x03000064 gives 100 and 3.
			damageController.ReceiveConditionDamage((int)value & 0x00ffffff, (int)(value >> 24));
		}

		if (damage.lasthp.Length > 0)
		{
			int prevHp = m_battleData.NowHp;
			// Only the last reported HP is kept.
			m_battleData.NowHp = (int)damage.lasthp[damage.lasthp.Length - 1];

			// The INSTANT_DEATH request is made only when HP actually went down.
			if (m_battleData.NowHp < prevHp)
			{
				if (m_battleData.ConditionCtrl.IsActive(ConditionAction.INSTANT_DEATH))
				{
					m_battleData.ConditionCtrl.RequestInstantDeath();
				}
			}
		}
	}

	// NPC死亡時のステート変更
	private void ChangeDeadStateNPC(enum_deadtype deadtype, uint playerObjectId)
	{
		BattleData player = CharaManager.GetInstance().GetCharacterData(playerObjectId);
		// Falls back to this object's position when the attacker is not a known character.
		Vector3 playerPos = CachedTransform.position;
		GameObject playerObject = null;

		if(player != null)
		{
			playerPos = player != null ? player.CachedTransform.position : CachedTransform.position;
			playerObject = player.gameObject;
		}

        MOB_DATA mobData = m_battleData.mobData;

		// KILLED picks the death form by object kind. ROOT targets get no state change, and other
		// mobs are blown off unless their data marks a death act.
		if( deadtype == enum_deadtype.KILLED )
		{
			if( m_battleData.IsDestructionObject )
			{
				// 自分が破壊オブジェクトなら
				RequestState(OBJECT_STATE.DEAD, new DeadExtend(ref playerPos, mobData.deathEffectId));
			}
			else if( m_battleData.TargetMarker == enum_objecttype.ROOT )
			{
				// 破壊対象時も何もしない
			}
			else
			{
				if(!mobData.isDeathActing)
				{
					BlowOffData blowoffData = DatabaseAsset.GetInstance().GetBlowOffData(ConditionAction.NONE, 1);
					// A null position is passed when the attacker is unknown, and GetDirection
					// works out the blow-off direction from that.
					var playerPositionNullable = playerObject != null ? (Vector3?)playerObject.transform.position : (Vector3?)null;
					var dir = Griffon.Condition.Knockback.GetDirection(playerPositionNullable, gameObject, m_battleData);
					RequestState(OBJECT_STATE.DEAD_BLOWOFF, new BlowOffExtend(dir, blowoffData.moveTime, blowoffData.initialSpeed, blowoffData.angleRadian, blowoffData.rigidTime));
				}
				else
				{
					RequestState(OBJECT_STATE.DEAD, new DeadExtend(ref playerPos, mobData.deathEffectId));
				}
			}
		}
		else if( deadtype == enum_deadtype.RECOVER )
		{
			// RECOVER deaths use DEAD with effect id 0.
			RequestState(OBJECT_STATE.DEAD, new DeadExtend(ref playerPos, 0));
		}
		else
		{
			if (mobData != null)
			{
				// Other death types use the mob's servant death effect, or 0 without mob data.
				RequestState(OBJECT_STATE.DEAD, new DeadExtend(ref playerPos, mobData.servantDeathFxID));
			}
			else
			{
				RequestState(OBJECT_STATE.DEAD, new DeadExtend(ref playerPos, 0));
			}
		}
	}

	/// <summary>
	/// ステージ終了によって死亡
	/// </summary>
	public void ChangeStageEndDeadNPC()
	{
        MOB_DATA mobData = m_battleData.mobData;

		// Destruction objects and ROOT targets get no stage-end death state.
		if( !m_battleData.IsDestructionObject && m_battleData.TargetMarker != enum_objecttype.ROOT )
		{
			if(!mobData.isDeathActing)
			{
				// 死亡方向の設定
				BlowOffData blowoffData = DatabaseAsset.GetInstance().GetBlowOffData(ConditionAction.NONE, 1);
				Vector3 dir;
				// The blow-off follows the facing: a LEFT-facing mob is pushed along -X, any other
				// along +X.
				if(m_battleData.Direction == DIRECTION.LEFT)
				{
					dir = new Vector3(-1, 0f, 0f);
				}
				else
				{
					dir = new Vector3(1, 0f, 0f);
				}

				RequestState(OBJECT_STATE.DEAD_BLOWOFF, new BlowOffExtend(dir, blowoffData.moveTime, blowoffData.initialSpeed, blowoffData.angleRadian, blowoffData.rigidTime));
			}
			else
			{
				Vector3 pos = m_battleData.transform.localPosition;
				RequestState(OBJECT_STATE.DEAD, new DeadExtend(ref pos, mobData.deathEffectId));
			}
		}
	}

	/// <summary>
	/// NPC死亡通知を受信
	/// </summary>
	/// <param name="data">Data.</param>
	public void OnRecvDeadNpc(uint deadtype, uint playerObjectId, uint npcobjectid, private_drop_struct[] privatedrops, public_drop_struct[] publicdrops)
	{
		// Set first, so IsAdvancedDeadNPC, CancelAdvancedDead and a later PostStart all treat this
		// death as final.
		isRecvServerDead = true;
		m_battleData.NowHp = 0;

		ChangeDeadStateNPC((enum_deadtype)deadtype, playerObjectId);

		if (m_battleData.ConditionCtrl != null)
		{
			m_battleData.ConditionCtrl.DeactivateAll();
			m_battleData.ConditionCtrl.DeadRemoveLoaclCondition();
		}

		// Private drops are also given this object, public drops only the effect root.
		foreach (private_drop_struct private_drop in privatedrops)
		{
			Game.Blocks.BlockManager.GetInstance().DropItem(m_battleData.EffectRoot, gameObject, private_drop);
		}

		foreach (public_drop_struct public_drop in publicdrops)
		{
			Game.Blocks.BlockManager.GetInstance().DropItem(m_battleData.EffectRoot, public_drop);
		}

		MOB_DATA mobData = m_battleData.mobData;

		// 残骸の存在チェック
		if (MobTableHelper.IsExistBrokenModel(mobData))
		{
			int type, category, variation;
			type = (int)mobData.brokenModelType;
			category = (int)mobData.brokenModelCategory;
			variation = (int)mobData.brokenModelVariation;
			CharaManager.GetInstance().CreateWreck(this.transform.position, type, category, variation);
		}

		switch (m_battleData.TargetMarker)
		{
		case enum_objecttype.SHARD:
		case enum_objecttype.CRYSTAL:
		case enum_objecttype.CORE:
			// Only SHARD, CRYSTAL and CORE deaths are reported to the battle scene.
			MonoInstance<BattleScene>.GetInstance().OnDeadStarMonster(((enum_deadtype)(int)deadtype));
			break;
		}

		// Movement and pending turns are cleared the same way as for a transform reset.
		ResetTransformCallback(gameObject);

		if (OnDead != null)
		{
			OnDead();
		}
	}

	/// <summary>
	/// NPC 先行死亡リクエスト
	/// </summary>
	public void RequestDeadAdvancedNPC(uint attackerID)
	{
		ChangeDeadStateNPC(enum_deadtype.KILLED, attackerID);
	}

	/// <summary>
	/// NPC 先行死亡が可能なら真
	/// </summary>
	/// <returns></returns>
	public bool IsAdvancedDeadNPC()
	{
		// True until the server confirms the death, so a death started with RequestDeadAdvancedNPC
		// can still be undone.
		return !isRecvServerDead;
	}
	
	/// <summary>
	/// NPC 先行死亡キャンセル
	/// </summary>
	public void CancelAdvancedDead()
	{
		if (IsAdvancedDeadNPC())
		{
			// Forcing IDLE bypasses the priority rules that would otherwise keep a death in place.
			ForceChangeState((OBJECT_STATE.IDLE));
		}
	}

	public void OnInstallAI()
	{
		// Cancels only for a character that still has HP and is not in ADVENT.
		if (0 < m_battleData.NowHp && GetActiveState() != OBJECT_STATE.ADVENT)
		{
			CancelAdvancedDead();
		}
	}

	/// <summary>
	/// PlayerCharacter死亡通知を受信
	/// </summary>
	/// <param name="data">Data.</param>
	public void OnRecvDeadPlayerCharacter(uint playerobjectid, uint continuetype, uint continuecoinnum, ulong no_penalty_limit, ulong penalty_limit)
	{
		PlayerBattleData playerBtlData = m_battleData as PlayerBattleData;
		// Summoned skill objects are removed only for player battle data.
		if (playerBtlData != null)
		{
			//不要なSKill召喚OBJを削除する
			playerBtlData.RemoveAllSummonSkillObject();
		}
		m_battleData.NowHp = 0;

		// DEAD is requested through the normal filters; isRecvServerDead is not set on this path.
		RequestState(OBJECT_STATE.DEAD);

		if (OnDead != null)
		{
			OnDead();
		}
	}

	/// <summary>
	/// PvP用PlayerCharacter死亡通知を受信
	/// </summary>
	/// <param name="respawn_param"></param>
	public void OnRecvPvPDeadPlayerCharacter(ref respawn_param_struct respawn_param)
	{
		PlayerBattleData playerBtlData = m_battleData as PlayerBattleData;
		if (playerBtlData != null)
		{
			//不要なSKill召喚OBJを削除する
			playerBtlData.RemoveAllSummonSkillObject();
		}
		m_battleData.NowHp = 0;

		RequestState(OBJECT_STATE.DEAD);

		if (OnDead != null)
		{
			OnDead();
		}
	}

	public void OnRecvResponseRespawn(playerinformation respawnplayer, uint resetposition)
	{
		Logger.Debug(" <= recv_response_respawn " + respawnplayer.objectid);

		// A nonzero resetposition moves the character. The local player goes through the faded
		// coroutine; others are revived and moved at once, and zero revives in place.
		if(resetposition != 0)
		{
			if( CharaManager.IsSelfObjectID(respawnplayer.objectid) )
			{
				StartCoroutine(RespawnSelfInPvP(respawnplayer));
			}
			else
			{
				Resurrection(respawnplayer);

				// 座標のリセット
				CharaManager.GetInstance().ResetTransform(this.gameObject, ref respawnplayer.baseinfo.position);
			}
		}
		else
		{
			Resurrection(respawnplayer);
		}
	}

	private void Resurrection(playerinformation respawnplayer)
	{
		PlayerBattleData playerBtlData = m_battleData as PlayerBattleData;
		if( playerBtlData != null )
		{
			// Player info and conditions are refreshed before RESURRECTION is requested.
			playerBtlData.UpdatePlayerInfo( ref respawnplayer );
			playerBtlData.ConditionCtrl.RecvAbnormalStatusUpdate( respawnplayer.baseinfo.condition );
		}

		RequestState(OBJECT_STATE.RESURRECTION);
	}

	public void OnPartResurrection()
	{
        // Clearing the flag lets IsAdvancedDeadNPC return true again for later advance deaths.
        isRecvServerDead = false;
		RequestState(OBJECT_STATE.IDLE);
	}

	public void OnRecvPvPRoundResult()
	{
		// Also stops a running RespawnSelfInPvP, including before its last step that resumes
		// player input.
		this.StopAllCoroutines();
	}

	/// <summary>	
	/// 自身のリスポーンを演出付きで行う
	/// </summary>
	/// <returns>The self.</returns>
	/// <param name="respawnplayer">Respawnplayer.</param>
	private	IEnumerator	RespawnSelfInPvP(playerinformation respawnplayer)
	{
		// Input stays paused and the camera is released while the character is moved behind the
		// fade-out, so the jump is not seen.
		BattleScene.PausePlayerInput(true);

		//バトルカメラから手を放す
		CameraUtil.SetTargetObject( null );

		// 座標のリセット
		CharaManager.GetInstance().ResetTransform(this.gameObject, ref respawnplayer.baseinfo.position);

		//フェード待ち(フェードアウト
		yield return StartCoroutine(FadeManager.FadeOutAndWait());
		BtlUIMain.OnRespawnEnd();

		//自キャラを捉える

		CameraUtil.SetTargetObject(this.gameObject);

		//演出中はカメラロックされるので強制解除
		CameraEffectComponent camfx = CameraUtil.FindCameraEffectComponent();
		// The camera effect is reset because effect playback locks the camera.
		if(camfx != null)
		{
			camfx.Reset();
		}
		
		//HPだけ回復してIDLE遷移
		Resurrection(respawnplayer);

		//フェード待ち(フェードイン)
		yield return StartCoroutine(FadeManager.FadeInAndWait());

		BattleScene.PausePlayerInput(false);
		yield break;
	}
    
    //! 通常ステートステート要求
	public void RequestNormalAction()
	{
		// MOVE is chosen while there is movement or a normal turn is still running, otherwise
		// IDLE.
		if (m_moveVector.sqrMagnitude < 0.00001f &&
			!IsRotating())
		{
			RequestState(OBJECT_STATE.IDLE);
		}
		else
		{
			RequestState(OBJECT_STATE.MOVE);
		}
	}

	public void RequestSuperArmorCondition(bool request)
	{
		// The request is OR-ed in, so a later false cannot clear it; only UpdateState recomputes
		// it when the next state is entered.
		m_requestSuperArmorCondition = m_requestSuperArmorCondition || request;

		UpdateSuperArmorCondition();
	}

	private void UpdateSuperArmorCondition()
	{
		if (m_requestSuperArmorCondition)
		{
			SuperArmorOn();
		}
		else
		{
			SuperArmorOff();
		}
	}

	void SuperArmorOn()
	{
		if (m_superArmorEnabled)
		{
			return;
		}

		// Before Start has found the ConditionController, nothing is sent and the enabled flag
		// stays false, so a later call tries again.
		if (null == m_conditionController)
		{
			return;
		}

		m_conditionController.LocalRequestActivate(ConditionAction.SUPER_ARMOR);

		m_superArmorEnabled = true;
	}

	void SuperArmorOff()
	{
		if (!m_superArmorEnabled)
		{
			return;
		}

		if (null == m_conditionController)
		{
			return;
		}

		m_conditionController.LocalRequestDeactivate(ConditionAction.SUPER_ARMOR);

		m_superArmorEnabled = false;
	}

	private bool HasSuperArmorConditionInSkillTable(OBJECTSTATEREQUEST stateRequest)
	{
		// スーパーアーマー状態は、required_skill_flagが立っているSKILL_TABLEにのみ定義されている
		if (m_stateRequest.State != OBJECT_STATE.SP_ATK_REMOTE &&
			m_stateRequest.State != OBJECT_STATE.SP_ATK)
		{
			return false;
		}

		SKILL_DATA skillData = m_stateRequest.Extend.GetSkill();
		if (null == skillData)
		{
			return false;
		}
		return skillData.superArmorCondition;
	}

	#region コルーチンによるパターンアクションステートの方式
	//・ぶつけない
	//・状態は無敵にしない
	//・状態遷移はしない(ステート移行するが、カプセルの有無で状態は判断しない)

	private	IEnumerator	stateUpdateAction = null;

	/// <summary>
	/// Not started with StartCoroutine; UpdateActionState advances it once per Update, so each
	/// yield return null waits one of this controller's frames. It plays the start action to
	/// completion, starts the loop action, waits while waitCondition returns true, plays the end
	/// action to completion and ends objectState.
	/// </summary>
	private IEnumerator ActionStateUpdate(
		ACTION_ID? startAction,		// 初期行動
		ACTION_ID? loopAction,		// ループ行動
		ACTION_ID? endAction,		// 終了行動
		System.Func<bool> waitCondition,	// ループしてから終了するまでの完了条件
		OBJECT_STATE objectState	// ステートを終了する条件
	)
	{
		var actionCtrl = m_battleData.ActionCtrl;
		if(actionCtrl == null)
		{ 
			// Without an action controller, the sequence ends at once and objectState is not
			// ended.
			yield break;
		}
		if(startAction != null)
		{
			actionCtrl.StartAction((ACTION_ID)startAction);

			while(!actionCtrl.IsActionDone())
			{
				yield return null;
			}
		}

		if(loopAction != null)
		{
			actionCtrl.StartAction((ACTION_ID)loopAction);
		}


		// ループ条件のループを終了するまで待機
		while(waitCondition())
		{
			yield return null;
		}

		if(endAction != null)
		{
			actionCtrl.StartAction((ACTION_ID)endAction);

			while(!actionCtrl.IsActionDone())
			{
				yield return null;
			}
		}

		// ステートを終了する
		RequestStateEnd(objectState);
		yield break;
	}

	public void RequestActionState
	(
		ACTION_ID? startAction,		// 初期行動
		ACTION_ID? loopAction,		// ループ行動
		ACTION_ID? endAction,		// 終了行動
		System.Func<bool> waitCondition,	// ループしてから終了するまでの完了条件
		OBJECT_STATE objectState	// ステートを終了する条件
	)
	{
		// 実効中の場合は新たに要求しない
		if(GetActiveState() == objectState)
		{
			return;
		}

		// ステートを起動する
		RequestState(objectState);

		// 受け付けられたらコルーチンを開始
		if(m_stateRequest.State == objectState)
		{
			// 行動不能ステートだった場合は途中終了する
			if(GetActiveState() == OBJECT_STATE.IMMOBILIZED)
			{
				RequestStateEnd(OBJECT_STATE.IMMOBILIZED);
			}

			// Replaces any running sequence without finishing it; the first step runs in the next
			// UpdateActionState.
			stateUpdateAction = ActionStateUpdate
			(
				startAction,
				loopAction,
				endAction,
				waitCondition,
				objectState
			);
		}
	}

	/// <summary>
	/// 行動中
	/// </summary>
	private void UpdateActionState()
	{
		if(stateUpdateAction != null)
		{
			// The enumerator is dropped once it reports no more steps.
			if (!stateUpdateAction.MoveNext())
			{
				stateUpdateAction = null;
			}
		}
	}
	#endregion
}
