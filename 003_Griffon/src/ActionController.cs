/*
 * Plays data-driven actions on a character. Each one is a list of timed entries looked up by ID in
 * a list loaded from a file. StartAction selects an entry, requests its motion, sizes per-entry
 * "fired" flags and sets PLAY. Each Update then advances the elapsed time and passes every entry
 * whose start time has been reached to PlayData once. PlayData either spawns an effect or forwards
 * the entry to the public delegates, some of which Awake points at built-in handlers. A second,
 * "direct" action can run alongside with its own clock and flags. FixedUpdate turns front-move
 * entries into movement, and a hit-stop state pauses motion and tracked effects for a set time.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class ActionController : MonoBehaviour {

	//! コリジョン生成
	public delegate void CollisionDelegate( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height , int id );
	/// <summary>
	/// Raised for HIT entries, with the hit data's criterion type, offset, lifetime, size and id
	/// passed through unchanged.
	/// </summary>
	public CollisionDelegate			onCollision;
	//! エフェクト生成
	public delegate void AddEffectDelegate( uint effectID , CRITERION_TYPE type , Vector3 offset , Vector3 rot , float timelimit , Transform linkTargetObject , ActionData linkedActionData );
	/// <summary>
	/// Declared hook only: PlayData spawns effects itself through OnAddActionEffect, not through
	/// this delegate.
	/// </summary>
	public AddEffectDelegate			onAddEffect;
	//! アクション終了通知
	public delegate void ActionEndDelegate();
	/// <summary>
	/// Raised by StopAction, PauseAction and StartDirectAction, so a listener cannot tell from this
	/// call alone whether the action really ended.
	/// </summary>
	public ActionEndDelegate			onActionEnd;
	//! 前移動
	public delegate void FrontMoveDelegate( Vector3 pos , float time );
	/// <summary>
	/// Receives a velocity (the entry's move divided by its moveTime) and the number of seconds to
	/// apply it for; see UpdateFrontMove.
	/// </summary>
	public FrontMoveDelegate			onFrontMove;
	//! SE
	public delegate void PlaySeDelegate( int seID , float volume, float pitch );
	/// <summary>
	/// Awake replaces whatever is assigned here with onAddPlaySe, so outside handlers must be added
	/// after Awake.
	/// </summary>
	public PlaySeDelegate				onPlaySe;
	//! ダメージ
	public delegate void DamageDelegate( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height );
	public DamageDelegate				onDamage;
	//! クラッチ
	public delegate void ClatchDelegate( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height );
	public ClatchDelegate				onClatch;
	//! 飲み込み
	public delegate void SwallowDelegate( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height );
	public SwallowDelegate				onSwallow;
	//! イベント再生リクエスト
	public delegate void PlayEventDelegate( ACTION_EVENTDATA_TYPE eventType, int eventID );
	/// <summary>
	/// Awake replaces this with onAddPlayEvent.
	/// </summary>
	public PlayEventDelegate			onPlayEvent;
	//! スーパーアーマー
	public delegate void SuperArmorDelegate( float start , float end );
	/// <summary>
	/// Awake replaces this with onAddSuperArmor; receives the entry's start and end times, and is
	/// called every frame once reached (see PlayData).
	/// </summary>
	public SuperArmorDelegate			onSuperArmor;

	//! @brief トリガー
	public System.Action<string,string> onTrigger;
	//! @brief カメラズーム
	public System.Action<CameraZoomData> onCameraZoom;
	//! @brief キャラクターすり抜けデータ
	public System.Action<float> onCharacterThrough;


	//! ActionData List (DesignerTool)
	public List<ActionData>			m_actionList;

	private ActionData				m_playActionData;	//! 再生中のアクションデータ
	public float					m_elapsedTime = 0.0f;		//! アクション経過時間
	/// <summary>
	/// Seconds of movement already applied for each front-move entry, index-parallel to the playing
	/// action's list_FrontMoveData.
	/// </summary>
	private float[]					m_frontMovePlayList;	//! 前移動再生リスト
	/// <summary>
	/// Index-parallel to the playing action's list_action; true means the entry has fired and is
	/// skipped until a loop clears it.
	/// </summary>
	private bool[]					m_actionPlayList;		//! アクション記載済み判定リスト
	/// <summary>
	/// Same role as m_actionPlayList, but for the direct action's list_action.
	/// </summary>
	private bool[]					m_directActionPlayList;	//! 直接指定アクション再生リスト

	//! @brief アクション状態
	private ACTIONSTATE				m_state = ACTIONSTATE.END;

	private CameraEffectComponent   m_cameraEffect;		//! カメラエフェクト
	private MotionController        m_motionCotrl;		//! モーションコントローラー

	// HitStop====================================
	private uint					m_playActionID;		//! 再生アクションID
	private BattleData				m_battleData;		//! バトルデータ
	private ActionData				m_playDirectActionData;	//! 直接指定再生データ
	private float					m_directElapsedTime;	//! 直接指定アクションの経過時間
	/// <summary>
	/// Set by RequestHitStop and consumed by the next OnHitstopUpdate, which does the actual
	/// pausing.
	/// </summary>
	private bool					isRequestHitStop;	//! ヒットストップ要求
	/// <summary>
	/// Counts down by Time.smoothDeltaTime while in HITSTOP; the state returns to PLAY at or below
	/// zero.
	/// </summary>
	private float					hitstopTime;		//! ヒットストップ残り時間
	/// <summary>
	/// True only while PlayData runs for a direct-action entry, so onAddSuperArmor compares against
	/// the direct clock instead of the main one.
	/// </summary>
	private bool					m_isPlayingDirectData;	//! 直接指定アクションのデータ記載中

	/// <summary>
	/// 依存しているPopしたEffectAction(EffectControllerや effect名 解決しておきたいので、ActionEffectのオブジェクトにした。)
	/// </summary>
	private List<ActionEffect> PopEffectList = new List<ActionEffect>();

	/// <summary>
	/// Only disposed in OnDestroy here; effect loads go through effectRoot's own owner.
	/// </summary>
	private EffectOwner			effectOwner = new EffectOwner();


	// CachedTrnasform
	private Transform CachedTransform { get; set; }

	/// <summary>
	/// Looked up once in Awake and used for every effect spawn, so effects requested before Awake
	/// would fail.
	/// </summary>
	EffectRootController effectRoot;
	/// <summary>
	/// Action完走にかかる時間
	/// </summary>
	float? actionTime;
	/// <summary>
	/// Tracks one non-standalone effect spawned by an action, with a remaining lifetime that
	/// UpdateAction counts down. linkedActionData is null for effects not tied to the main action.
	/// The IsDeleteTogetherActionEnd flag decides whether starting the next action removes the
	/// effect.
	/// </summary>
	private class ActionEffect {
	    public ActionEffect(EffectController _ctrl, float _timeLimit, ActionData _linkedActionData, bool isDeleteTogetherActionEnd) {
			ctrl				 = _ctrl;
	        this.timeLimit = _timeLimit;
	        linkedActionData = _linkedActionData;
			IsDeleteTogetherActionEnd = isDeleteTogetherActionEnd;
		}
        public EffectController ctrl { get; private set; }
        /// <summary>
        /// 失効までの時間
        /// </summary>
        public float timeLimit { get; set; }
        /// <summary>
        /// 関連付けられているActionデータ
        /// </summary>
        public ActionData linkedActionData { get; private set; }
        /// <summary>
        /// アクション失効に合わせて、エフェクトを消すかどうか
        /// </summary>
        public bool IsDeleteTogetherActionEnd { get; private set; }
	}
	
	/// <summary>
	/// アクションの状態
	/// </summary>
	private enum ACTIONSTATE  {
		//! @brief 再生状態
		PLAY		,
		//! @brief ポーズ状態
		PAUSE		,
		//! @brief HitStop状態
		HITSTOP		,
		//! @brief 再生終了
		END			,
	};


	/// <summary>
	/// コリジョンを呼び出す
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="offset">Offset.</param>
	/// <param name="time">Time.</param>
	/// <param name="widht">Widht.</param>
	/// <param name="height">Height.</param>
	/// <param name="id">Identifier.</param>
	void OnCollision( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height , int id  ){
		// Each On* wrapper checks for a null delegate before invoking it, so an entry with no
		// listener is simply dropped instead of throwing.
		if ( onCollision != null ){
			onCollision( type , offset , time , widht , height , id );
		}
	}

	void OnActionEnd(){
		if ( onActionEnd != null ){
			onActionEnd();
		}
	}

	void OnFrontMove( Vector3 pos , float time ){
		if ( onFrontMove != null ){
			onFrontMove( pos , time );
		}
	}

	void OnPlaySe( int seID ,float volume ,float pitch  ){
		if ( onPlaySe != null ){
			onPlaySe( seID , volume ,pitch  );
		}
	}

	void OnDamage( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height ){
		if ( onDamage != null ){
			onDamage( type , offset , time , widht , height );
		}
	}

	void OnClatch( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height ){
		if ( onClatch != null ){
			onClatch( type , offset , time , widht , height );
		}
	}

	void OnSwallow( CRITERION_TYPE type , Vector3 offset , float time , float widht , float height ){
		if ( onSwallow != null ){
			onSwallow( type , offset , time , widht , height );
		}
	}

	void OnPlayEvent( ACTION_EVENTDATA_TYPE eventType, int eventID ){
		if ( onPlayEvent != null ){
			onPlayEvent( eventType , eventID );
		}
	}
	
	void OnSuperArmor( float start , float end ){
		if ( onSuperArmor != null ){
			onSuperArmor( start , end );
		}
	}

	void OnTrigger(string triggerType, string param) {
		if (onTrigger != null) {
			onTrigger(triggerType, param);
		}
	}
	void OnCameraZoom(CameraZoomData data) {
		if (onCameraZoom != null) {
			onCameraZoom(data);
		}
	}
	void OnCharacterThrough(float limitTime) {
		if (onCharacterThrough != null) {
			onCharacterThrough(limitTime);
		}
	}

	void Awake() {
		m_motionCotrl = gameObject.GetComponent<MotionController>();
		m_battleData = gameObject.GetComponent<BattleData>();

		effectRoot = EffectRootController.FindEffectRoot();

		// These are plain assignments, not +=, so they replace any handler set earlier, for
		// example by another component's Awake that ran first.
		onPlaySe = onAddPlaySe;
		onPlayEvent = onAddPlayEvent;
		onSuperArmor = onAddSuperArmor;
		this.onCameraZoom = this.onAddCAmeraZoom;
		CachedTransform = this.gameObject.transform;
	}

	void Start() {
		// onAddPlayEvent does nothing while this is null, so camera events fired before Start are
		// ignored.
		m_cameraEffect = CameraUtil.FindCameraEffectComponent();
	}

	/// <summary>
	/// アクション情報だけ初期化
	/// </summary>
	public void Restart() {
		// Resets only the action bookkeeping: the motion keeps playing and tracked effects stay in
		// PopEffectList. The nulled play lists are safe because UpdateAction and
		// OnUpdate_DirectAction bail out while their action data is null.
		m_state = ACTIONSTATE.END;
		// コリジョンNoの初期化はアクションのStart時に
		m_playActionID = 0;

		
		m_directElapsedTime = 0f;
		actionTime = null;

		Delete();
		m_playActionData		 = null;
		m_playDirectActionData	 = null;
		m_elapsedTime			= 0.0f;

	}

	void OnDestroy() {
		// Only effects linked to an action are put to dormancy here; unlinked tracked effects are
		// left as they are.
		effectOwner.Dispose();
		RemoveDependentEffects();
	}

	/// <summary>
	/// アクションファイル読込
	///   最初に必ず 1 読み込んでください。
	/// </summary>
	/// <param name="filename">Filename.</param>
	public void LoadActionFile( string filename ){
		// The loader appends to the existing list, so loading twice keeps both sets; with
		// duplicate IDs, every lookup here returns the first match.
		if ( m_actionList == null) {
			m_actionList = new List<ActionData>();
		}
		
		ActionDataLoader loader = new ActionDataLoader() ;
		loader.LoadCSVActionObject( filename , m_actionList );
	}

	/// <summary>
	/// 基本的なモーションのプリロード
	/// アクションIDが200未満のものを基本的なモーションと想定しております。
	/// </summary>
	public void LoadStandardMotion() {
		if(m_actionList != null && m_motionCotrl != null) {
			foreach(var action in m_actionList)
			{
				// IDs 0–199 are preloaded as standard motions; anything from 200 up waits for
				// LoadAllActionMotion or LoadSkillActionMotion.
				if (action.actionID< 200)
					m_motionCotrl.RegisterMotion(action.motionID);
			}
		}
	}

	/// <summary>
	/// 全アクションモーションのプリロード
	/// </summary>
	public void LoadAllActionMotion() {
		if (m_actionList != null && m_motionCotrl != null) {
			foreach (var action in m_actionList) {
				m_motionCotrl.RegisterMotion(action.motionID);
			}
		}
	}

	public void LoadSkillActionMotion( uint actionID ){
		ActionData actionData = GetActionOrDefault( actionID );
		if ( actionData != null && m_motionCotrl != null ){
			m_motionCotrl.RegisterMotion(  actionData.motionID );
		}
	}
	
	//! @brief ロード
	//! 全アニメーションを読み込んでおくメソッド
	public void LoadAllAnimationFromAction(uint modelType , uint modelCategory , uint modelVariation) {
		if ( m_motionCotrl == null ){
			return;
		}
		// The loader is replaced before registering, so every motion registered here uses the
		// given model type, category and variation.
		m_motionCotrl.motionLoader = new MotionLoader( modelType, modelCategory, modelVariation );
		LoadAllActionMotion();
	}

	//! @brief アクションコントローラーアタッチ
	public void AttachMotionController(MotionController _motionCtrl) {
		m_motionCotrl = _motionCtrl;
	}

	// 変更状態反映用(デバッグで使うようのメソッドです)
	public void ForceReflectNowMotion() {
		if ( m_motionCotrl == null ){
			return;
		}

		if (m_playActionData == null) {
			// Stand_01を再生
			m_motionCotrl.InstantPlayMotion(m_actionList[0].motionID);
			return;
		}
		// 現在の殻アクションのIDを入力
		m_motionCotrl.InstantPlayMotion(m_playActionData.motionID);
	}
	
	public ActionData GetActionOrDefault(uint actionID) {
		if (m_actionList != null) {
			// Returns null when nothing is loaded or no entry has the ID, which callers such as
			// GetMotionTime treat as "no motion".
			return m_actionList.FirstOrDefault(x => x.actionID == actionID);
		}
		return null;
	}

	/// <summary>
	/// On failure the ref argument is left as the caller passed it, so check the return value
	/// rather than the reference.
	/// </summary>
	public bool GetActionData(uint actionID , ref ActionData actionData ){
		if (m_actionList != null) {
			foreach( ActionData data in m_actionList )
			{
				if (data.actionID == actionID )
				{
					actionData = data;
					return true;
				}
			}
		}
		return false;
	}

	public bool ExistAction(uint actionID) {
		if (m_actionList == null) {
			return false;
		}
		return m_actionList.Exists(action => action.actionID == actionID);
	}

	/// <summary>
	/// 削除
	/// </summary>
	void Delete() {
		// Drops the per-entry fired flags and move accumulators; StartAction and StartDirectAction
		// rebuild them.
		m_frontMovePlayList		= null;
		m_actionPlayList		= null;
		m_directActionPlayList	= null;
	}



	/// <summary>
	/// アクションの指定
	/// </summary>
	/// <param name="actionID">Action I.</param>
	public bool SetAction(ACTION_ID actionID) { return SetAction((uint)actionID); }

	void RemoveDependentEffects() {
		// Walks backward so that Remove does not shift entries that have not been visited yet.
		// Effects with no linked action are kept.
		for (int i = PopEffectList.Count - 1; i >= 0; --i) {
			var item = PopEffectList[i];
			if (item.linkedActionData != null) {
				item.ctrl.setLoop(false);
				item.ctrl.OnDormancy();
				PopEffectList.Remove(item);
			}
		}
	}

	/// <summary>
	/// Only selects the data. Timers, flags, state and motion are untouched, so StartAction is what
	/// actually begins playback.
	/// </summary>
	public bool SetAction(uint actionID) {
		if ( m_actionList != null ){
			foreach ( ActionData data in m_actionList )
			{
				if (data.actionID == actionID ){
					m_playActionData = data;
					return true;
				}
			}
		}
		return false;
	}

	// 直接指定で再生するもの
	public bool SetDirectAction(uint actionID) {
		if ( m_actionList != null ){
			foreach ( ActionData data in m_actionList )
			{
				if (data.actionID == actionID ){
					m_playDirectActionData = data;
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// アクション開始
	/// </summary>
	public bool StartAction(ACTION_ID actionID) {
		return StartAction((uint)actionID, null);
	}
	
	public bool StartAction(uint actionID, float? fadeTime) 
	{
		// On an unknown ID this stops the current action, which clears effects and raises
		// onActionEnd, before reporting failure.
		if (!SetAction(actionID)) {
			Logger.Warning(string.Format("ActionID not found : {0} id({1})", gameObject.name, actionID.ToString()));
			StopAction();
			return false;
		}
		// SetAction has already replaced m_playActionData at this point, so a missing motion
		// controller leaves the new data selected while state and flags stay those of the previous
		// action.
		if (m_motionCotrl == null) {
			return false;
		}
		m_motionCotrl.RequestMotion(m_playActionData.motionID, m_playActionData.playSpeedRate);

		// Must come after SetAction, since it reads the newly selected data's lifeTime, motionID
		// and playSpeedRate.
		SetupActionTime();
		// Effects without the delete flag survive the switch; those still linked to the previous
		// action are then dropped by UpdateAction's linked-action check on its next run.
		ClearActionEndDeleteEffect();
		// Forces PLAY and un-pauses motion and effects, so an action started mid hit-stop does not
		// stay frozen.
		ResetHitStop();

		m_elapsedTime = 0.0f;
		if (m_battleData != null && m_battleData.HitCtrl != null) {
			// Clears any vibration type an earlier HIT_CAMERA_VIBRATION event stored, so the new
			// action starts with none.
			m_battleData.HitCtrl.m_hitVibrationType = VIBRATION_TYPE.NONE; //連続バイブ対策
		}

		// Play用リスト作成
		m_frontMovePlayList = new float[ m_playActionData.list_FrontMoveData.Count ];
		// Sized from the new action's lists, because PlayData and UpdateFrontMove index these
		// arrays in step with them.
		m_actionPlayList	= new bool[ m_playActionData.list_action.Count ];

		m_state			= ACTIONSTATE.PLAY;
		m_playActionID	= actionID;
		return true;
	}

	/// <summary>
	/// Restarts the same action's timeline without re-requesting the motion. Move accumulators are
	/// zeroed so front moves replay, and most fired flags are cleared so entries fire again.
	/// Returns false only without a motion controller, before anything is reset.
	/// </summary>
	bool LoopBackAction() {

		if (m_motionCotrl == null) {
			return false;
		}
		m_elapsedTime = 0.0f;
		// 前移動リストをクリア
		for( int i = 0 ; i < m_frontMovePlayList.Count() ; ++i )
		{
			m_frontMovePlayList[i]= 0f;
		}
		for( int i = 0 ; i < m_actionPlayList.Count() ; ++i )
		{
			// 実行中の場合は記載を削除しない
			if ( m_playActionData.list_action[i].IsDependentOnMainAction() ){
				// Entries tied to the main action keep their fired flag, so a linked effect that
				// is still alive is not spawned a second time on every loop.
				continue;
			}
			m_actionPlayList[i]= false;
		}

		m_state = ACTIONSTATE.PLAY;
		
		return true;
	}

	/// <summary>
	/// 直接指定でアクションを再生する
	/// </summary>
	/// <returns>The direct action.</returns>
	/// <param name="actionID">Action I.</param>
	public bool StartDirectAction(uint actionID) {
		// A failed lookup leaves any running direct action, its clock and its flags unchanged.
		if ( !SetDirectAction(actionID) ) {
			Logger.Error(string.Format("ActionID not found : {0} id({1})", gameObject.name, actionID.ToString()));
			return false;
		}
		m_directElapsedTime = 0f;

		// アクションエフェクトのリストをクリア
		ClearAllActionEffect();

		// 移動のリストをクリア
		OnActionEnd();

		// 再生リスト作成
		m_directActionPlayList = new bool[ m_playDirectActionData.list_action.Count ];

		return true;
	}

	public void Update() {
		// The action update runs before the hit-stop update. A hit stop requested by a callback
		// during UpdateAction is therefore paused later in the same frame, and its countdown
		// starts the following frame.
		UpdateAction();
		OnHitstopUpdate();
		return;
	}

	/// <summary>
	/// Updates the move.
	/// </summary>
	public void FixedUpdate() {
		// Unity reports fixedDeltaTime as Time.deltaTime inside FixedUpdate, so front moves
		// advance in fixed steps while m_elapsedTime advances in Update.
		UpdateFrontMove();
	}
	/// <summary>
	/// アクションの再生を行う
	/// </summary>
	void UpdateAction() {
		// HITSTOP and PAUSE also stop here, which freezes the main clock and the direct action,
		// since OnUpdate_DirectAction is only reached from this method.
		if (m_state != ACTIONSTATE.PLAY || m_playActionData == null) {
			return;
		}
		// 経過時間取得
		float deltaTime = Time.deltaTime;
		m_elapsedTime += deltaTime;

		//  アクションデータに記載されている者をチェック
		int playCheckIndex = 0;
		foreach ( ActionDataBase data in m_playActionData.list_action ){
			if ( m_elapsedTime >= data.startTime )
			{
				if ( !m_actionPlayList[playCheckIndex]){
					// 記載
					m_actionPlayList[ playCheckIndex ] = PlayData( data );
				}
			}
			++playCheckIndex;
		}

		// アクションエフェクトチェック
		for ( int i = PopEffectList.Count - 1 ; i >= 0   ; --i )
		{
			// Iterates backward because entries are removed inside the loop.
			ActionEffect eff = PopEffectList[i];

			//寿命を進める
			eff.timeLimit -= deltaTime;
			// 寿命切れチェック
			if ( eff.timeLimit < 0.0f )
			{
				// 寿命切れの物を削除
                eff.ctrl.OnDormancy();
				PopEffectList.Remove( eff );
			} 
			// 自身のAction以外ならば
			else if ( eff.linkedActionData != null && m_playActionData != eff.linkedActionData ){
				eff.ctrl.setLoop(false);

				eff.ctrl.OnDormancy();

				PopEffectList.Remove( eff );
			}
		}

		// 再生時間チェック
		if (IsActionTimeOver()) {
			// A non-looping action that times out is stopped here, yet the direct action below
			// still updates in this same frame.
			if (m_playActionData.isLoop) {
				LoopBackAction();
			} else {
				StopAction();
			}
		}

		OnUpdate_DirectAction( deltaTime );// 直接指定の場合。
	}

	// 前移動アクションチェック
	void UpdateFrontMove() {
		if (m_state != ACTIONSTATE.PLAY || m_playActionData == null) {
			return;
		}

		// 前移動の記載チェック
		int nowCheckIndex = 0;
		// Example: moveTime 0.5, with 0.48 already applied and a 0.02 step. The total becomes
		// 0.50, the remaining time is 0, and 0.02 s of movement is sent. On the next step the
		// total is 0.52 and is clamped to 0.5; the remaining time is −0.02, so the step drops to 0
		// and nothing is sent.
		foreach ( FrontMoveData data in m_playActionData.list_FrontMoveData ) {
			if ( data.moveStartTime <= m_elapsedTime ) {
				// 最後に記載された時間とのずれを調べる
				float updateDeltaTime = Time.deltaTime;
				float timeErrer = m_elapsedTime - data.moveStartTime;
				// Only the part of the first step after moveStartTime counts. For example, a start
				// of 1.00 with an elapsed time of 1.005 adds 0.005 rather than a full step.
				if ( timeErrer <= updateDeltaTime ) {
					updateDeltaTime = timeErrer;
				}
				m_frontMovePlayList[ nowCheckIndex ] += updateDeltaTime;

				// Stays zero when the elapsed time exactly equals moveStartTime, so no movement is
				// sent in that case.
				if (  m_frontMovePlayList[ nowCheckIndex ] != 0 ) {
					// m_frontMovePlayList[ nowCheckIndex ]が moveTimeを超えているかどうか
					float time = data.moveTime - m_frontMovePlayList[ nowCheckIndex ];
					if ( time < 0f ) {
						m_frontMovePlayList[ nowCheckIndex ] = data.moveTime;
					}

					// 小数点第3位で四捨五入に丸め込み
					updateDeltaTime	= Mathf.Round( updateDeltaTime * 1000.0f) / 1000.0f;
					// Rounding both values to milliseconds keeps float drift from leaving a tiny
					// non-zero step once the move has finished.
					time			= Mathf.Round( time * 1000.0f) / 1000.0f;

					// 実際の値が超えてたらとって入力分で記載
					if (time < 0) {
						updateDeltaTime += time;
					}

					if (updateDeltaTime != 0.0f) {
						// moveの一回分の時間の値
						Vector3 onceData = data.move / data.moveTime;

                        OnFrontMove(onceData, updateDeltaTime);
                    }

                }
            }

            ++nowCheckIndex;
        }
    }

    /// <summary>
    /// Actionの再生時間を設定する
    /// </summary>
    void SetupActionTime() {
		// An explicit lifeTime always wins. Otherwise the clip length is divided by the speed
		// rate: a 2 s clip at rate 2 ends after 1 s. A Loop or PingPong clip gives null, which
		// never times out. A missing animation state gives 0, so the action times out on the first
		// update with positive elapsed time.
		if (!m_playActionData.lifeTime.HasValue && m_motionCotrl != null) {
			var animtionState = m_motionCotrl.GetAnimationState(m_playActionData.motionID);
			if (animtionState == null)
			{
				actionTime = 0;
				return;
			}
			if (animtionState.clip.wrapMode == WrapMode.Loop || animtionState.clip.wrapMode == WrapMode.PingPong) {
				actionTime = null;
			} else {
				actionTime = animtionState.length / m_playActionData.playSpeedRate;
			}
		} else {
			actionTime = m_playActionData.lifeTime;
		}
	}

	/// <summary>
	/// Actionの再生時間を過ぎているかどうか
	/// </summary>
	bool IsActionTimeOver() {
		if(actionTime == null) return false; // 設定なし
		// Strict comparison: an action with actionTime 1.0 is still running at an elapsed time of
		// exactly 1.0.
		return actionTime.Value < m_elapsedTime;
	}

	/// <summary>
	/// Receives the same deltaTime as the main clock, so the direct clock stops whenever the main
	/// action is not in PLAY.
	/// </summary>
	void OnUpdate_DirectAction(float time) {

		// アクションデータに記載されている者をチェック
		if ( m_playDirectActionData == null || m_playDirectActionData.list_action == null ) {
			return;
		}

		// 直接指定再生時間にも値をつける
		m_directElapsedTime += time;

		int playCheckIndex = 0;
		foreach ( ActionDataBase data in m_playDirectActionData.list_action ){
			if ( m_directElapsedTime >= data.startTime )
			{
				if ( !m_directActionPlayList[playCheckIndex]){
					// 記載
					m_isPlayingDirectData = true;
					m_directActionPlayList[ playCheckIndex ] = PlayData( data );
					m_isPlayingDirectData = false;
				}
			}
			++playCheckIndex;
		}
	}

	/// <summary>
	/// データ記載
	/// </summary>
	/// <param name="data">Data.</param>
	bool PlayData(ActionDataBase data) {
		// The result becomes the entry's fired flag: true for every type except super armor, and
		// also true for unknown types or a failed cast, so those entries are never retried.
		bool retIsPlated = true;

		switch( data.type )
		{
		case ACTIONDATA_TYPE.EFFECT:
		{ // エフェクト
			DrawEffectData effectData = data as DrawEffectData;
			if (effectData != null)
			{
				ActionData linkedActionData = null;

				// 自身のアクションに依存するものだけ
				if ( effectData.IsDependentOnMainAction() ){
					// Direct-action effects are linked to the main action too, so they are removed
					// when the main action changes, not when the direct action does.
					linkedActionData = m_playActionData;
				}
				OnAddActionEffect( effectData ,linkedActionData );

			}
			break;
		}
		case ACTIONDATA_TYPE.HIT:
		{ // 判定
			HitData hitData = data as HitData;
			if (hitData != null)
			{
				OnCollision( hitData.criterionType , hitData.offsetPoisiton , hitData.timeLimit , hitData.sizeWidth , hitData.sizeHeight , hitData.id );
			}
			break;
		}
		case ACTIONDATA_TYPE.SE:
		{ // SE
			SeData seData = data as SeData;
			if (seData != null)
			{
				OnPlaySe(seData.seID , seData.volume , seData.pitch );
			}
			break;
		}
		case ACTIONDATA_TYPE.EVENT:
		{ //イベント
			EventData eventData = data as EventData;
			if ( eventData != null ) {
				OnPlayEvent( eventData.eventType , eventData.eventID );
			}
			break;
		}
		case ACTIONDATA_TYPE.SUPERARMOR:
		{ //スーパーアーマー
			SuperArmorData superArmorData = data as SuperArmorData;
			if ( superArmorData != null ) {
				OnSuperArmor( superArmorData.startTime , superArmorData.endTime );
				// Returning false keeps this entry active, so onAddSuperArmor re-checks the window
				// every frame and can switch armor off after its end time.
				retIsPlated = false;
			}
			break;
		}
		case ACTIONDATA_TYPE.TRIGGER:
		{ //トリガー起動
			TriggerData data_trigger = data as TriggerData;
			if (data_trigger != null ) {
				OnTrigger(data_trigger.triggerType, data_trigger.param);
			}
			break;
		}
		case ACTIONDATA_TYPE.CAMERA_ZOOM:
		{ //カメラズーム
			CameraZoomData data_camera = data as CameraZoomData;
			if (data_camera != null) {
				OnCameraZoom(data_camera);
			}
			break;
		}
		case ACTIONDATA_TYPE.CHARACTER_THROUGH:
		{ //キャラクターすり抜け
			var data_thr = data as ActionCharacterThrough;
			if (data_thr != null) {
				OnCharacterThrough(data_thr.timeLimit);
			}
			break;
		}
		}
		return retIsPlated;
	}

	/// <summary>
	/// 再生中のモーションか調べる
	/// </summary>
	/// <returns><c>true</c>, if playing motion was nowed, <c>false</c> otherwise.</returns>
	/// <param name="id">Identifier.</param>
	virtual protected bool IsNowPlayingMotion( MOTION_ID id ){
		if ( m_motionCotrl == null ){
			return false;
		}

		return m_motionCotrl.IsNowPlayingMotion( id );
	}

	/// <summary>
	/// @brief 再生中のアクションかどうか
	/// </summary>
	/// <returns><c>true</c>, if now playing action was determineed, <c>false</c> otherwise.</returns>
	/// <param name="id">Identifier.</param>
	virtual public bool IsNowPlayingAction( ACTION_ID id ){
		return IsNowPlayingAction((uint)id);
	}

	/// <summary>
	/// @brief 再生中のアクションかどうか
	/// </summary>
	/// <returns><c>true</c>, if now playing action was determineed, <c>false</c> otherwise.</returns>
	/// <param name="id">Identifier.</param>
	virtual public bool IsNowPlayingAction( uint id ){
		
		// PAUSE and HITSTOP still count as playing; only END clears the match.
		if ( m_state == ACTIONSTATE.END ){
			return false;
		}

		return m_playActionID == id;
	}

	/// <summary>
	/// @brief アクションが終了しているか
	/// </summary>
	/// <returns><c>true</c>, if action done was ised, <c>false</c> otherwise.</returns>
	virtual public bool IsActionDone(){
		return ( m_state == ACTIONSTATE.END );
	}

	/// <summary>
	/// モーション再生時間の取得
	/// </summary>
	/// <returns>The motion time.</returns>
	/// <param name="id">Identifier.</param>
	public float GetMotionTime( ACTION_ID id ){ return GetMotionTime((uint)id); }
	public float GetMotionTime( uint id ){
		ActionData actionData = GetActionOrDefault( id );
		if ( actionData == null ){
			return 0f;
		}
		
		if (m_motionCotrl == null) {
			return 0f;
		}

		// Returns 0 for an unknown ID or a missing motion controller, with no way to tell either
		// case from a zero-length motion.
		return m_motionCotrl.GetMotionTime( actionData.motionID );
	}

	/// <summary>
	/// アクションを強制的に切る
	/// </summary>
	public virtual void StopAction(){
		// Only effects in PopEffectList are cleared; standalone effects were never tracked and
		// keep running until they destroy themselves.
		m_state = ACTIONSTATE.END;

		// アクション中に再生したエフェクトをクリア
		ClearAllActionEffect();

		OnActionEnd();
		return;
	}
	
	/// <summary>
	/// アクションの停止
	/// </summary>
	public virtual void PauseAction(){
		m_state = ACTIONSTATE.PAUSE;
		// Listeners get the same end notification as on stop, but tracked effects are neither
		// cleared nor paused.
		OnActionEnd();

		if ( m_motionCotrl != null ){
			m_motionCotrl.PauseMotion();
		}

		return;
	}

	/// <summary>
	/// アクションの再開
	/// </summary>
	public virtual void RestartAction(){

		// Sets PLAY from any state, including END, so after StopAction the old data would resume
		// playing with its existing clock and flags.
		m_state = ACTIONSTATE.PLAY;

		if ( m_motionCotrl != null ){
			m_motionCotrl.RestartMotion();
		}

		return;
	}

	/// <summary>
	/// 各アクション時に合致するエフェクトデータを読み込んでこっちにわたせばいいや。
	/// </summary>
	/// <param name="effectCommand">Effect command.</param>
	/// <param name="linkedActionData">Linked action data.</param>
	protected void OnAddActionEffect(DrawEffectData effectCommand , ActionData linkedActionData) {
		// The link target and the rotation are captured now, but the effect loads through a
		// callback. Position and parenting are therefore applied from this object's transform at
		// the time the load completes.
		Transform linkTargetObject = effectCommand.GetLinkTargetObject(gameObject);
		Vector3 setRotation = this.CachedTransform.localRotation.eulerAngles;
		EffectLoadNotification notification = new EffectLoadNotification(effectRoot.effectOwner);
		notification.OnResultController = (effectCtrl) =>
		{
			if (effectCtrl == null)
			{
				Logger.Error("Effect Not Found! : " + effectCommand.effectID);
				return;
			}

			GameObject popObject = effectCtrl.gameObject;
			Transform transEffectObject = popObject.transform;  // エフェクト持ち主用オブジェクト座標変換情報

			if (linkTargetObject != null)
			{
				// With a link target, the effect becomes its child at the given local offset, and
				// the owner's rotation is dropped so only offsetRotation applies.
				transEffectObject.parent = linkTargetObject;
				transEffectObject.localPosition = effectCommand.offsetPoisiton;
				setRotation = Vector3.zero;
				transEffectObject.localScale = Vector3.one;
			} else
			{
				// Unity reports a destroyed object as null here, so an owner destroyed before the
				// load finished puts the effect to sleep instead of placing it.
				if (gameObject == null)
				{
					effectCtrl.OnDormancy();
					return;
				}
				transEffectObject.localPosition = this.CachedTransform.TransformPoint(effectCommand.offsetPoisiton);
			}

			if (effectCommand.IsStandAlone) {
				// 単独再生の場合、Action定義分遅れて消えるためループ再生を止める
				effectCtrl.setLoop(false);
			} else if (linkedActionData != null) {
				// Linked effects loop until removed; unlinked, non-standalone effects keep their
				// own loop setting and rely on their timeLimit.
				effectCtrl.setLoop(true);
			}

			// 小数点の誤差が出たりするので補正する。
			Vector3 inputRotation = setRotation + effectCommand.offsetRotation;
			transEffectObject.localRotation = Quaternion.Euler(inputRotation.x, inputRotation.y, inputRotation.z);

			if (!effectCommand.IsStandAlone) {
				// アクション実行中依存
				ActionEffect eff = new ActionEffect(effectCtrl, effectCommand.timeLimit, linkedActionData
													, effectCommand.IsDeleteTogetherActionEnd);
				// Only tracked effects are paused by hit stop and removed by stop, action change
				// or expiry.
				this.PopEffectList.Add(eff);
			} else {
				// 単独
				effectCtrl.isSelfDestruct = true;
			}
		};

		effectRoot.CreateTransformEffectToController((int)effectCommand.effectID, false, this.gameObject, notification);
	}

	/// <summary>
	/// SEの再生を行う
	/// </summary>
	/// <param name="seID">Se I.</param>
	/// <param name="volume">Volume.</param>
	/// <param name="pitch">Pitch.</param>
	protected void onAddPlaySe(int seID,float volume, float pitch) {
		SoundManager instance = MonoInstance<SoundManager>.GetInstance();
		if (instance != null)
		{
			// The one-shot is registered at the current position, tagged with the object's name;
			// the prefab fallback below is used only when no SoundManager instance exists.
			instance.RegisterOneShotSE(seID, volume, pitch, true, this.CachedTransform.position, gameObject.name);	
		}
		else
		{
		    GameObject obj  = (GameObject)(Resources.Load(string.Format("Sound/Se/Prefabs/{0}",CreateObject.GetSEPath(seID))));
		    if (obj == null)
		    {
		        Logger.Warning("Se not found : " + seID.ToString());
		        return;
		    }
		    GameObject popSe = (GameObject) Instantiate(obj);
		    // Parented to this object so the sound follows it.
		    popSe.transform.parent = this.CachedTransform;
		    popSe.audio.Play();
		    // A zero volume or pitch means "keep the prefab's value", so a sound cannot be set to
		    // exactly 0 through this path.
		    if (volume != 0.0f )
		    {
		        popSe.audio.volume = volume;
		    }
		
		    if (pitch != 0.0f )
		    {
		        popSe.audio.pitch = pitch;
		    }
	      
		}
	}

	/// <summary>
	/// イベントの再生を行う
	/// </summary>
	/// <param name="eventType">Event type.</param>
	/// <param name="eventID">Event I.</param>
	protected void onAddPlayEvent( ACTION_EVENTDATA_TYPE eventType , int eventID){
		// Both event kinds need the camera component found in Start; other event types are
		// ignored.
		if ( m_cameraEffect != null ) {
			if (eventType == ACTION_EVENTDATA_TYPE.HIT_CAMERA_VIBRATION) {
				// ヒット時のカメラ・キャラバイブ
				if (m_battleData != null && m_battleData.HitCtrl != null) {
					// Only stores the vibration type for the hit controller to use later;
					// StartAction resets it to NONE.
					m_battleData.HitCtrl.m_hitVibrationType = (VIBRATION_TYPE)eventID;
				}
			} else if (eventType == ACTION_EVENTDATA_TYPE.CAMERA_VIBRATION) {
				// カメラのみバイブ
				m_cameraEffect.StartVibration((VIBRATION_TYPE)eventID);
			}
		}
	}

	/// <summary>
	/// スーパーアーマーを起動する
	/// </summary>
	protected void onAddSuperArmor(float start , float end){
        if (m_battleData == null)
        {
            return;
        }
        
        // Example: with start 0.2 and end 0.5, frames at 0.1 do nothing, frames from 0.2 request
        // armor on, and frames from 0.5 request it off. Every request repeats each frame, because
        // PlayData leaves the entry unfired.
        float elapsed = m_isPlayingDirectData ? m_directElapsedTime : m_elapsedTime;
        if (end <= elapsed)
        {
            m_battleData.StateCtrl.RequestSuperArmorCondition(false);
        }
        else if(start <= elapsed)
        {
            m_battleData.StateCtrl.RequestSuperArmorCondition(true);
        }
        else
        {
            return;
        }
	}
	
	private bool IsMonkConsecutiveActionId(uint actionId) {
		if(m_battleData == null){
			return false;
		}
		// True only for the MONK job with an action ID from 1001 to 1005 inclusive.
		if(m_battleData.Job == Solleren.Griffon.Network.JOB.MONK && 1001 <= actionId &&  actionId <= 1005){
			return true ;
		}
		return false;
	}
	
	/// <summary>
	/// アクション中のズーム動作
	/// </summary>
	/// <param name="data"></param>
	private void onAddCAmeraZoom(CameraZoomData data) {
		// Zoom is applied only for the locally controlled character's own object.
		if (m_battleData == null || CharaManager.IsSelfObjectID(m_battleData.ObjectID) == false ) {
			return;
		}
		CameraEffectComponent cameraEffectCom = CameraUtil.FindCameraEffectComponent();
		if (cameraEffectCom == null ) {
			return;
		}

		// ズーム開始・終了
		if (data.IsZoomOut == false) {
			cameraEffectCom.ZoomStart(data.ZoomTime, data.ZoomDistance);
		} else {
			cameraEffectCom.ZoomEnd(data.ZoomTime);
		}
			
		// 演出エフェクトが指定されているならば
		if (data.ZoomEffectID != 0) {
			effectRoot.CreateEffect(data.ZoomEffectID, false, Vector3.zero, null);
		}
	}

	/// <summary>
	/// ヒットストップ開始
	/// </summary>
	/// <param name="waitTime"></param>
	public void RequestHitStop( float waitTime ){
		// Ignored while paused or stopped. A new request during a hit stop replaces the remaining
		// time instead of adding to it.
		if (m_state == ACTIONSTATE.PAUSE || m_state == ACTIONSTATE.END) {
			return;
		}
		m_state = ACTIONSTATE.HITSTOP;
		isRequestHitStop = true;
		hitstopTime	= waitTime;
	}

	/// <summary>
	/// 依存しているエフェクトのポーズ・再開処理
	/// </summary>
	/// <param name="isPause"></param>
	void PauseActionEffect( bool isPause ){

		// アクションに連動骨エフェクトを一時停止
		foreach( ActionEffect actEff in PopEffectList ){
			// Null entries or controllers are skipped.
			if (actEff == null || actEff.ctrl == null) {
			} else if ( isPause ){
				actEff.ctrl.Pause();
			} else {
				actEff.ctrl.Restart();
			}
		}
	}

	//! アクション中にポップしたエフェクトをすべてクリア
	void ClearAllActionEffect()
	{
		foreach( ActionEffect actEff in PopEffectList ){
			if (actEff != null && actEff.ctrl != null ) {
				actEff.ctrl.OnDormancy();
			}
		}
		PopEffectList.Clear();
	}

	//! アクション中にポップしたエフェクトのうち、アクション失効のタイミングで削除する物をクリア
	void ClearActionEndDeleteEffect() {
		foreach (ActionEffect actEff in PopEffectList) {
			// Flagged entries are put to dormancy first and then removed in one pass; unflagged
			// ones stay tracked.
			if (actEff.IsDeleteTogetherActionEnd && actEff != null && actEff.ctrl != null) {
				actEff.ctrl.OnDormancy();
			}
		}
		PopEffectList.RemoveAll(obj => obj.IsDeleteTogetherActionEnd);
	}

	/// <summary>
	/// ヒットストップをリセット
	/// </summary>
	void ResetHitStop() {
		isRequestHitStop = false;
		hitstopTime = 0f;
		// Also reached from StartAction, so starting an action always leaves the state at PLAY.
		m_state = ACTIONSTATE.PLAY;	//ヒットストップ前の状態で不意に上書きされるので復元
		
		// 再生
		if ( m_motionCotrl != null ){
			m_motionCotrl.RestartMotion();
		}
		
		PauseActionEffect( false );
	}

	void OnHitstopUpdate() {
		if (isRequestHitStop) {
			// ポーズ
			if ( m_motionCotrl != null ){
				// The first frame after a request only pauses motion and effects; the countdown
				// starts the next frame.
				m_motionCotrl.PauseMotion();
			}
			
			PauseActionEffect( true );
			isRequestHitStop = false;
			return;
		}
		
		// ヒットストップ状態は特殊なので別処理
		if (this.m_state == ACTIONSTATE.HITSTOP) {
			// Example: a 0.1 s wait at roughly 60 fps resumes motion and effects about six frames
			// after the pause frame.
			hitstopTime -= Time.smoothDeltaTime;
			
			// 再開
			if(hitstopTime <= 0.0f ){
				if ( m_motionCotrl != null ){
					m_motionCotrl.RestartMotion();
				}

				PauseActionEffect( false );
				
				m_state = ACTIONSTATE.PLAY;
			}
		}
	}

	/// <summary>
	/// True from RequestHitStop until the countdown ends, or until StartAction resets it.
	/// </summary>
	public bool IsNowHitStopping {
		get {
			return this.m_state == ACTIONSTATE.HITSTOP;
		}
	}
}
