/*
 * Keeps a character's status conditions in two stores and turns them into running actions. Server
 * conditions are keyed by master condition id, with stackable ones in a separate list; local
 * conditions are keyed by action and expire at a server-time deadline. Each frame Update ends
 * expired entries, rolls and sends the follow-up condition of an expired local entry, and, if any
 * store changed, rebuilds ConditionActionContoller's active actions and the buff table that
 * GetBuffParameter reads. A hit rolls the condition through building, duplicate, kind level,
 * priority and resistance checks, then removes lower-priority kinds, sends the changes when
 * CharaManager reports this character under control, and merges the full list through
 * RecvAbnormalStatusUpdate. Start must first find BattleData and its ActionController, because the
 * event relays, ActiveBufferParameter and the half-second contagion loop are set up only after
 * that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Game.Manager;
using Solleren.Griffon.Network;
using Griffon;
using GriffonData;
using Griffon.Condition;
using Griffon.ObjectState;
using Griffon.mission_protocol;

public partial class ConditionController : MonoBehaviour {
    //ローカルでのみ持つ状態異常
    Dictionary<ConditionAction, LocalConditionData> localAbnormalStatusList = new Dictionary<ConditionAction, LocalConditionData>();

    /// <summary>
    /// Local conditions that expired while holding an afterCondition. UpdateConditionData fills
    /// this list and UpdateAfterExecuteCondition drains it in the same Update, since it runs right
    /// after.
    /// </summary>
    List<LocalConditionData> reserveAfterExecuteConditionList = new List<LocalConditionData>();

    /// <summary>
    /// Server conditions whose table row allows overlap. Several entries may share one id, so they
    /// live in a list instead of publicAbnormalStatusList. Incoming records are matched to them
    /// through IsCheckedUpdate.
    /// </summary>
    List<ConditionKindBase> overlapAbnormalStatusList = new List<ConditionKindBase>();

    /// <summary>
    /// Returns the live dictionary itself. Adding or removing through it does not set
    /// isRequestConditionUpdate, so no rebuild of the actions follows.
    /// </summary>
    public Dictionary<uint, ConditionKindBase> PublicAbnormalStatusList {
        get { return publicAbnormalStatusList; }
    }

    /// <summary>
    /// Read through battleData on every access, so it follows whatever controller BattleData holds
    /// at that moment.
    /// </summary>
    NetworkSkillController networkSkillCtrl { get { return battleData.NetworkSkillCtrl; } }

    /// <summary>
    /// At most one entry per master condition id. UpdateConditionData disposes an entry and removes
    /// it once the entry reports IsConditionEnd.
    /// </summary>
    private Dictionary<uint, ConditionKindBase> publicAbnormalStatusList = new Dictionary<uint, ConditionKindBase>();
    /// <summary>
    /// Set in Awake. Owns the running ConditionBase per action, which UpdateConditionAction
    /// activates and deactivates.
    /// </summary>
    private ConditionActionContoller conditionActionControl;

    /// <summary>
    /// Dirty flag set by any store change. UpdateConditionData consumes it, so the rebuild runs at
    /// most once per frame however many changes arrived.
    /// </summary>
    private bool isRequestConditionUpdate = false;

    private ActionController actionCtrl;
    private BattleData battleData;

    /// <summary>
    /// Scratch lists reused by Utility.RemoveDictionaryItem so each frame's removal does not
    /// allocate new lists.
    /// </summary>
    private List<uint> m_removePublicConditionList = new List<uint>( 8 );
    private List<ConditionAction> m_removeLocalConditionList = new List<ConditionAction>( 8 );

    /// <summary>
    /// One local condition. Its deadline is fixed once at construction; re-adding the same action
    /// does not move it.
    /// </summary>
    class LocalConditionData {
        public BattleData fromBattleData;
        public Vector3? damagePosition;
        public float param;
        // ローカル状態異常の期限
        public ulong lifetime;
        // 状態異常解除時に発動する状態異常
        public SkillActionDataCondition afterCondition;

        public LocalConditionData( BattleData _fromBattleData, Vector3? _damagePosition, float _param, float _time, SkillActionDataCondition _afterCondition )
        {
            fromBattleData = _fromBattleData;
            damagePosition = _damagePosition;
            param = _param;
            // The deadline is now plus _time seconds, converted to server time so
            // UpdateConditionData can compare it against the same clock. For example, _time 3
            // expires three seconds after creation.
            GameTime gameTime = GameTime.Now;
            gameTime.AddSeconds( _time );
            lifetime = gameTime.ConvertToServerTime();
            afterCondition = _afterCondition;
        }
    }

    /// <summary>ConditionActionUpdateのアップデートに使う</summary>
    private class ConditionActionUpdateData {
        /// <summary>
        /// Parameters for one action, gathered by UpdateConditionAction before it calls Activate.
        /// </summary>
        public float param;
        public BattleData fromBattleData;
        public Vector3? damagePosition;

        /// <summary>
        /// Leaves damagePosition null. Server conditions carry no hit position, so they use this
        /// form.
        /// </summary>
        public ConditionActionUpdateData( float _param, BattleData _fromBattleData )
        {
            initialize( _param, _fromBattleData, null );
        }
        public ConditionActionUpdateData( float _param, BattleData _fromBattleData, Vector3? _damagePosition )
        {
            initialize( _param, _fromBattleData, _damagePosition );
        }
        private void initialize( float _param, BattleData _fromBattleData, Vector3? _damagePosition )
        {
            param = _param;
            fromBattleData = _fromBattleData;
            damagePosition = _damagePosition;
        }

    }
    /// <summary>ConditionActionのSetIsArgsUpdateの引数と同じものを持つ。</summary>
    private class KindParam {
        /// <summary>状態異常の種類</summary>
        BATTLE_CONDITION_KIND kind;
        /// <summary>状態異常のレベル</summary>
        uint level;
    }

    /// <summary>
    /// Given an empty array in Start, so readers get a non-null value once Start has finished.
    /// </summary>
    public battle_condition_struct[] battleConditionList {
        get;
        private set;
    }

    //Buffer Debuff other
    private Dictionary<ConditionAction, int> ActiveBufferParameter {
        get;
        set;
    }

    /// <summary>
    /// Raised through the relay that Start installs on conditionActionControl. The relay reads this
    /// event when it fires, so subscribers added at any time are reached.
    /// </summary>
    public event Action<ConditionAction, ConditionBase> ActivateEvent;

    public event Action<ConditionAction, ConditionBase> UpdateEvent;

    public event Action<ConditionAction> DeactivateEvent;

    /// <summary>
    /// Raised by OnAddHate with the attacker's id and the hate amount taken from the skill effect
    /// parameter.
    /// </summary>
    public event Action<uint, int> AddHate;

    public event Action<bool> OnSilence;

    public event Action<bool> OnConfusion;

    /// <summary>
    /// Only forwards the flag to subscribers. Nothing is stored, so a subscriber added later does
    /// not learn the current state.
    /// </summary>
    public void SetSilence( bool isSilence )
    {
        if( OnSilence != null ) {
            OnSilence( isSilence );
        }
    }
    public void SetConfusion( bool isConfusion )
    {
        if( OnConfusion != null ) {
            OnConfusion( isConfusion );
        }
    }

    /// <summary>
    /// Runs before Start, so conditionActionControl already exists while Start is still waiting for
    /// BattleData.
    /// </summary>
    private void Awake()
    {
        conditionActionControl = Utility.AddSingleComponent<ConditionActionContoller>( gameObject );
    }

    /// <summary>
    /// Runs as a coroutine and polls once per frame until the BattleData component and its
    /// ActionCtrl exist. Only after that does it hook the triggers, allocate ActiveBufferParameter,
    /// install the event relays and start the contagion loop.
    /// </summary>
    IEnumerator Start()
    {
        //bufferの初期化
        while( this.battleData == null ) {
            this.battleData = gameObject.GetComponent<BattleData>();
            if( this.battleData == null ) {
                yield return null;
            }
        }
        while( actionCtrl == null ) {
            actionCtrl = battleData.ActionCtrl;
            if( actionCtrl == null ) {
                yield return null;
            }
        }
        // Unhooked in OnDestroy.
        actionCtrl.onTrigger += OnActionTrigger;
        actionCtrl.onCharacterThrough += OnActionCharacterThrough;
        this.ActiveBufferParameter = new Dictionary<ConditionAction, int>();
        this.battleConditionList = new battle_condition_struct[0];

        // The relays are assigned, not added, so they replace any delegate the controller already
        // held.
        this.conditionActionControl.ActivateEvent = ( arg1, arg2 ) =>
        {
            if( this.ActivateEvent != null ) {
                this.ActivateEvent( arg1, arg2 );
            }
        };
        this.conditionActionControl.UpdateEvent = ( arg1, arg2 ) =>
        {
            if( this.UpdateEvent != null ) {
                this.UpdateEvent( arg1, arg2 );
            }
        };
        this.conditionActionControl.DeactivateEvent = ( obj ) =>
        {
            if( this.DeactivateEvent != null ) {
                this.DeactivateEvent( obj );
            }
        };

        // Runs for the life of the component and calls Contagion every half second.
        StartCoroutine( UpdateContagion() );
    }

    /// <summary>
    /// Clears every store, the pending follow-ups and the buffer table, then resets the action
    /// controller. Clearing the flag means the next Update rebuilds nothing unless new conditions
    /// arrive.
    /// </summary>
    public void Restart()
    {
        publicAbnormalStatusList.Clear();
        localAbnormalStatusList.Clear();
        reserveAfterExecuteConditionList.Clear();

        overlapAbnormalStatusList.Clear();
        ActiveBufferParameter.Clear();
        isRequestConditionUpdate = false;
        conditionActionControl.Restart();
    }

    /// <summary>
    /// Defers applying a server list until Start has found battleData and actionCtrl, because
    /// MakeConditionKind passes battleData into each new kind.
    /// </summary>
    private void InitializeAbnormalStatusList( battle_condition_struct[] conditions )
    {
        StartCoroutine( _InitializeAbnormalStatusList( conditions ) );
    }

    IEnumerator _InitializeAbnormalStatusList( battle_condition_struct[] conditions )
    {
        while( battleData == null || actionCtrl == null ) {
            yield return null;
        }
        RecvAbnormalStatusUpdate( conditions );
    }

    /// <summary>
    /// Expiry runs first so that local entries expiring this frame are queued before
    /// UpdateAfterExecuteCondition drains the queue.
    /// </summary>
    void Update()
    {
        UpdateConditionData();
        UpdateAfterExecuteCondition();
    }

    /// <summary>
    /// Unhooks only if Start got far enough to set actionCtrl.
    /// </summary>
    void OnDestroy()
    {
        if( actionCtrl != null ) {
            actionCtrl.onTrigger -= OnActionTrigger;
            actionCtrl.onCharacterThrough -= OnActionCharacterThrough;
        }
    }

    //ローカル状態異常の期限が切れて解除されたとき（ローカル状態異常データを削除した後に呼ぶ）
    private void UpdateAfterExecuteCondition()
    {
        if( reserveAfterExecuteConditionList.Count == 0 ) {
            return;
        }
        // Each queued entry rolls IsSkillAbnormalStatusFire again, with the source of the expired
        // condition. An entry that passes becomes a server record expiring now plus the
        // follow-up's table lifetime.
        List<battle_condition_struct> addList = new List<battle_condition_struct>();
        foreach( var cond in reserveAfterExecuteConditionList ) {
            if( IsSkillAbnormalStatusFire( cond.afterCondition, cond.fromBattleData ) ) {
                // With no source, the owner id sent is 0.
                uint abnormalStatusObjectID = ( cond.fromBattleData != null ) ? cond.fromBattleData.ObjectID : 0;
                battle_condition_struct addCond = ConditionDataToServerCondition( abnormalStatusObjectID, cond.afterCondition.data, cond.afterCondition.data.lifetime );
                addList.Add( addCond );
            }
        }
        // Cleared whether or not anything was sent, so a failed roll is not retried on a later
        // frame.
        reserveAfterExecuteConditionList.Clear();
        if( addList.Count > 0 ) {
            // The follow-ups are only sent here; nothing is added to the local stores in this
            // method.
            if( networkSkillCtrl != null && battleData != null ) {
                networkSkillCtrl.onSendConditionAdd( battleData.ObjectID, addList );
            }
            addList.Clear();
        }
    }

    /// <summary>
    /// nowTime stays 0 without a NetworkManager. No local entry can then expire, because an
    /// unsigned lifetime is never below 0, and public conditions are updated with time 0.
    /// </summary>
    private void UpdateConditionData()
    {
        bool isChange = false;

        ulong nowTime = 0;
        if( Game.Manager.ManagerBase<NetworkManager>.GetInstance() != null ) {
            nowTime = GameTime.Now.ConvertToServerTime();
        }

        if( publicAbnormalStatusList.Count > 0 ) {
            // The lambda decides each entry: it advances the condition to nowTime, and an ended
            // one is disposed and then removed by returning true.
            uint numRemoved = Utility.RemoveDictionaryItem( publicAbnormalStatusList, m_removePublicConditionList, cond => {
                cond.UpdateCondition( nowTime );
                if( cond.IsConditionEnd ) {
                    cond.Dispose();
                    return true;
                }
                else {
                    return false;
                }
            } );

            if( numRemoved > 0 ) {
                isChange = true;
            }
        }

        if( localAbnormalStatusList.Count > 0 ) {
            //ローカルで管理している時間以上の状態異常は削除する
            uint numRemoved = Utility.RemoveDictionaryItem( localAbnormalStatusList, m_removeLocalConditionList, cond => {
                // The comparison is strict, so an entry whose deadline equals nowTime survives one
                // more frame.
                if( cond.lifetime < nowTime ) {
                    if( cond.afterCondition != null ) {
                        reserveAfterExecuteConditionList.Add( cond );
                    }
                    return true;
                }
                else {
                    return false;
                }
            } );

            if( numRemoved > 0 ) {
                isChange = true;
            }
        }
        if( isChange ) {
            isRequestConditionUpdate = true;
        }
        // The flag is cleared before the rebuild, so a change raised while rebuilding, such as an
        // event handler adding a local condition, is picked up on the next frame.
        if( isRequestConditionUpdate ) {
            isRequestConditionUpdate = false;
            UpdateConditionAction();
        }
    }

    /// <summary>
    /// Brings the condition actions in line with the conditions held. A buff or debuff effect of a
    /// server condition goes into ActiveBufferParameter (100 plus the offsets of all that share an
    /// action, read by GetBuffParameter; an overlapping condition's buffs are read there directly).
    /// Every other action of a local or a server condition is activated with its parameter, or has
    /// it refreshed if already active; an active action that none of them holds any more ends.
    /// </summary>
    private void UpdateConditionAction()
    {
        // Local entries go in first, and server effects are added only for actions not yet
        // present. A local condition's parameter therefore wins over a server one for the same
        // action, and among server conditions the first one met wins.
        var actions = new Dictionary<ConditionAction, ConditionActionUpdateData>();
        foreach( var local in localAbnormalStatusList ) {
            actions[ local.Key ] = new ConditionActionUpdateData( local.Value.param, local.Value.fromBattleData, local.Value.damagePosition );
        }

        // Rebuilt from scratch each time. Two public speed conditions with params 120 and 90 give
        // 100+120-100=120, then 120+90-100=110, and GetBuffParameter returns 1.10.
        ActiveBufferParameter.Clear();
        foreach( var cond in publicAbnormalStatusList.Values.Concat( overlapAbnormalStatusList ) ) {
            // Overlapping buffs are left out of the table because GetBuffParameter adds them
            // itself. Including them here as well would count them twice.
            bool isOverlap = overlapAbnormalStatusList.Contains( cond );
            foreach( var effect in cond.Condition.conditions ) {
                if( isBuffDebuff( effect ) ) {
                    if( !isOverlap ) {
                        int param;
                        if( !ActiveBufferParameter.TryGetValue( effect.actionType, out param ) ) {
                            param = 100;
                        }
                        ActiveBufferParameter[ effect.actionType ] = param + effect.param - 100;
                    }
                }
                else if( !actions.ContainsKey( effect.actionType ) ) {
                    actions.Add( effect.actionType, new ConditionActionUpdateData( effect.param, cond.FromBattleData ) );
                }
            }
        }

        // Ends only actions the controller reports active that no store holds any more. This runs
        // before the activation loop below.
        foreach( var active in conditionActionControl.conditions ) {
            if( active.Value.IsActive() && !actions.ContainsKey( active.Key ) ) {
                Deactivate( active.Key );
            }
        }
        // A lifetime of 0 keeps each action on until the condition that holds it is gone.
        foreach( var action in actions ) {
            Activate( action.Key, action.Value.fromBattleData, action.Value.damagePosition, action.Value.param, 0f );
        }
    }

    /// <summary>指定状態異常のインスタンス情報を取得。</summary>
    /// <param name="id">状態異常ID</param>
    public ConditionBase GetActiveCondition( ConditionAction id )
    {
        return this.conditionActionControl.GetActiveInstance( id );
    }

    /// <summary>指定状態異常が発動しているかの判定処理。</summary>
    /// <param name="id">状態異常ID</param>
    public bool IsActive( ConditionAction id )
    {
        return this.conditionActionControl.IsActive( id );
    }

    /// <summary>敵の強制移動状態を判定。</summary>
    public bool IsActiveFaint()
    {
        return this.conditionActionControl.IsActiveFaint();
    }

    /// <summary>吹き飛び中かどうか判定。</summary>
    public bool IsActiveBlowOff()
    {
        return this.conditionActionControl.IsActiveBlowOff();
    }

    /// <summary>ノックバック中かどうか判定。</summary>
    public bool IsActiveKnockBack()
    {
        return this.conditionActionControl.IsActiveKnockBack();
    }

    /// <summary>中で無敵状態を判定。</summary>
    public bool IsInvincible()
    {
        return this.conditionActionControl.IsInvincible();
    }

    /// <summary>中でスーパーアーマー状態を判定。</summary>
    public bool IsSuperArmor( BattleData attacker )
    {
        return this.conditionActionControl.IsSuperArmor( attacker );
    }

    /// <summary>動けない状態の判定処理。</summary>
    public bool IsImmobilized()
    {
        return this.conditionActionControl.IsImmobilized();
    }

    /// <summary>動けない状態の判定処理。</summary>
    public bool IsStationary()
    {
        return this.conditionActionControl.IsStationary();
    }

    /// <summary>被弾不可状態かどうか判定。</summary>
    public bool IsCantHit()
    {
        return this.conditionActionControl.IsCantHit();
    }

    /// <summary>視界を遮る状態異常をチェック。</summary>
    public bool IsBlind()
    {
        return this.conditionActionControl.IsBlind();
    }

    /// <summary>状態異常を発動させる処理。</summary>
    /// <param name="id">状態異常ID</param>
    /// <param name="fromBattleData">与ダメや回復を行ったキャラクター</param>
    /// <param name="damagePosition">ダメージを与えた座標（ノックバック状態異常に使用）</param>
    /// <param name="condParam">発動条件のパラメーター</param>
    /// <param name="lifetime">状態異常の持続時間（寿命）</param>
    public void Activate( ConditionAction id, BattleData fromBattleData, Vector3? damagePosition, float condParam, float lifetime )
    {
        // Goes straight to the action controller and bypasses both stores. The next rebuild,
        // triggered by any store change, ends the action unless some condition holds it.
        conditionActionControl.Activate( id, fromBattleData, damagePosition, condParam, lifetime );
    }

    /// <summary>デバッグ送りの状態異常を解除させる処理。</summary>
    /// <param name="id">状態異常ID</param>
    private void Deactivate( ConditionAction id )
    {
        // Called only by UpdateConditionAction, for actions that no held condition supplies any
        // more.
        conditionActionControl.Deactivate( id );
    }

    /// <summary>動作しているすべての状態異常を解除させる処理。</summary>
    public void DeactivateAll()
    {
        // Leaves both stores untouched, so actions that conditions still hold come back at the
        // next rebuild.
        conditionActionControl.DeactivateAll();
    }

    /// <summary>一定期間持続する治療(デバッグ送りの状態異常解除ではない)</summary>
    public void HealCondition()
    {
    }

    /// <summary>
    /// Forwards with no follow-up condition; the overload below also passes no damage position.
    /// </summary>
    private void AddLocalCondition( ConditionAction id, BattleData fromBattleData, Vector3 damagePosition, float param, float time )
    {
        AddLocalCondition( id, fromBattleData, damagePosition, param, time, null );
    }
    private void AddLocalCondition( ConditionAction id, BattleData fromBattleData, float param, float time )
    {
        AddLocalCondition( id, fromBattleData, null, param, time, null );
    }

    /// <summary>
    /// Main entry for local conditions. The entry lasts time seconds and carries afterCondition,
    /// which is rolled and sent once the entry expires.
    /// </summary>
    private void AddLocalCondition( ConditionAction id, BattleData fromBattleData, Vector3? damagePosition, float param, float time, SkillActionDataCondition afterCondition )
    {
        //無敵状態のデバッグ
        if( id == ConditionAction.InvincibleSuperArmor ) {
            Logger.Debug( "local superArmor" );
        }
        // A second add for an action already held is refused with a warning and keeps the first
        // deadline. Adding the same action again therefore never extends it.
        if( !localAbnormalStatusList.ContainsKey( id ) ) {
            localAbnormalStatusList.Add( id, new LocalConditionData( fromBattleData, damagePosition, param, time, afterCondition ) );
            isRequestConditionUpdate = true;
        }
        else {
            Logger.Warning( "AddLocalCondition(" + id + ") is duplicate" );
        }
    }

    /// <summary>
    /// Removing an action that is not held does nothing. Removal here skips the follow-up queue,
    /// because only expiry in UpdateConditionData queues an afterCondition.
    /// </summary>
    private void RemoveLocalCondition( ConditionAction id )
    {
        if( localAbnormalStatusList.Remove( id ) ) {
            isRequestConditionUpdate = true;
        }
    }

    /// <summary>
    /// Removes all thirteen actions that ForceConditionEffectToConditionAction can return, without
    /// queuing their follow-up conditions.
    /// </summary>
    public void DeadRemoveLoaclCondition()
    {
        ConditionAction[] CondIDs = {
			ConditionAction.NoKnockBack_Weak,
			ConditionAction.NoKnockBack_Middle,
			ConditionAction.NoKnockBack_Strong,
			ConditionAction.NoKnockBack_Huge,
			ConditionAction.NoKnockBack_KO,
			
			ConditionAction.NoBlowOff_Weak,
			ConditionAction.NoBlowOff_Middle,
			ConditionAction.NoBlowOff_Strong,
			
			ConditionAction.NoFaint_Down,
			ConditionAction.NoKnockBack,
			ConditionAction.NoFaint_Grappled,
			ConditionAction.NoFaint_Bound,			
			ConditionAction.NoFaint_FaceBurst,
		};
        foreach( var CondID in CondIDs ) {
            this.RemoveLocalCondition( CondID );
        }
    }

    //ローカル状態異常が発動するかどうかを判定する条件もなく・効果時間を定めて動作させ続ける条件もなく、
    //状態異常を強制発動させます。
    //条件がないので、微妙に条件発動している状態異常は実際の動作と不一致が起きる恐れがあります。
    //LocalRequestActivateを使うのは、どれかバグを起こしたときに仕方がなく、その場をしのぐためです。
    //基本的にはConditionActivateを使うべきです。
    public void LocalRequestActivate( ConditionAction id )
    {
        LocalRequestActivate( id, ConditionBase.infinityWaitTime );
    }

    //ローカル状態異常が発動するかどうかを判定する条件もなく、
    //状態異常をlimitTimeの効果時間を付与したうえで動作させます。
    //条件がないので、微妙に条件発動している状態異常は実際の動作と不一致が起きる恐れがあります。
    //LocalRequestActivateを使うのは、どれかバグを起こしたときに仕方がなく、その場をしのぐためです。
    //基本的にはConditionActivateを使うべきです。
    public void LocalRequestActivate( ConditionAction id, float limitTime )
    {
        //ローカル状態異常 かつ 発動条件なし
        AddLocalCondition( id, null, 0, limitTime );
    }

    public void LocalRequestDeactivate( ConditionAction id )
    {
        RemoveLocalCondition( id );
    }

    /// <summary>
    /// Three seconds of AppearInvincible. It is ignored if that action is already held, by the
    /// duplicate rule in AddLocalCondition.
    /// </summary>
    public void SetPopInvincible()
    {
        AddLocalCondition( ConditionAction.AppearInvincible, null, 0, 3 );
    }

    /// <summary>起き上がり時の無敵状態付与。</summary>
    /// <param name="time">状態付与時間</param>
    public void SetStandupInvincible( float time )
    {
       // Uses the same action as SetPopInvincible, so whichever add came first sets the deadline.
       AddLocalCondition( ConditionAction.AppearInvincible, null, 0, time );
    }

    public void OnAddHate( uint attakerID, int param )
    {
        if( AddHate != null ) {
            AddHate( attakerID, param );
        }
    }

    /// <summary>
    /// Resets every cool time except that of the skill action that carried the effect.
    /// </summary>
    public void OnRecoveryCoolTime( uint useSkillActionID )
    {
        this.battleData.ResetCoolTimeExcluding( useSkillActionID );
    }

    public void RemoveInvincible()
    {
        this.LocalRequestDeactivate( ConditionAction.AppearInvincible );
    }

    private bool IsActiveAdvent()
    {
        return battleData.StateCtrl != null && battleData.StateCtrl.GetActiveState() == OBJECT_STATE.ADVENT;
    }

    /// <summary>
    /// Flow: UNUSED and effects blocked by super armor exit; hate and cool-time effects act at once
    /// and return; any other effect becomes a local action timed by GetConditionEffectLifeTime,
    /// with the skill's condition as its follow-up.
    /// </summary>
    public void PlayConditionEffect( SKILL_ACTION_DATA skillActionData, BattleData fromBattleData, Vector3 damagePosition )
    {
        var effectType = skillActionData.conditionEffectType;
        if( effectType == EFFECT_TYPE.UNUSED )
            return;

        if( IsPlayConditionEffect( effectType, fromBattleData ) == false )
            return;

        //ヘイト関連（実装済み）
        if( effectType == EFFECT_TYPE.ADDHATE ) {
            // The effect parameter is cast to int, which drops any fraction, to give the hate
            // amount.
            OnAddHate( fromBattleData.ObjectID, (int)skillActionData.conditionEffectParam );
            return;
        }

        //コンボの全クールタイムを解消
        if( effectType == EFFECT_TYPE.ALL_RECOVERY_COOLTIME ) {
            OnRecoveryCoolTime( skillActionData.id );
            return;
        }

        //ここから、発動する状態異常の時間管理　作成
        var conditionAction = ConditionEffectToConditionAction( effectType );
        if( conditionAction == null ) {
            //EffectTypeToConditionActionへの登録漏れ
            Logger.Error( "ConditionEffect : " + effectType + " is non supported" );
            return;
        }

        //※注 param == １ は発動条件を満たさない場合の値。現状、ConditionActionだけの情報では、条件が理不尽。
        var lifeTime = GetConditionEffectLifeTime( conditionAction.Value, skillActionData.conditionEffectParam );
        //lifeTime < 0 ノックバック,吹き飛び、無敵
        if( lifeTime < 0 ) {
            return;
        }

        // The skill's own condition becomes the follow-up that is rolled when this local action
        // expires.
        AddLocalCondition( conditionAction.Value, fromBattleData, damagePosition, skillActionData.conditionEffectParam, lifeTime, skillActionData.condition );
    }

    /// <summary>
    /// Returns null only when neither mapping knows the effect type.
    /// </summary>
    ConditionAction? ConditionEffectToConditionAction( EFFECT_TYPE effectType )
    {
        var value = ForceConditionEffectToConditionAction( effectType );
        if( value != null ) {
            return value;
        }

        // 基本的には下記を使用する
        return EffectTypeToConditionAction.Convert( effectType );
    }
    /// <summary>
    /// Returns null for every type not listed, which hands it to the general converter.
    /// </summary>
    ConditionAction? ForceConditionEffectToConditionAction( EFFECT_TYPE effectType )
    {
        switch( effectType ) {
            //	エフェクトは、全てノックバック（通常も含む）で行ってほしい＆、吹き飛び（通常も含む）
            //	エフェクトなし訂正：通常も含むというのを除外。通常ノックバックの場合も、ノックバック（通常）を選択して欲しい。
            case EFFECT_TYPE.KNOCKBACK_NON: return ConditionAction.NoKnockBack;
            case EFFECT_TYPE.KNOCKBACK_WEAK: return ConditionAction.NoKnockBack_Weak;
            case EFFECT_TYPE.KNOCKBACK_MID: return ConditionAction.NoKnockBack_Middle;
            case EFFECT_TYPE.KNOCKBACK_STRONG: return ConditionAction.NoKnockBack_Strong;
            case EFFECT_TYPE.KNOCKBACK_HUGE: return ConditionAction.NoKnockBack_Huge;
            case EFFECT_TYPE.KNOCKBACK_DOWN: return ConditionAction.NoKnockBack_KO;

            //	エフェクトは、吹き飛び（弱）、吹き飛び（中）、吹き飛び（強）
            case EFFECT_TYPE.BLOW_OFF_WEAK: return ConditionAction.NoBlowOff_Weak;
            case EFFECT_TYPE.BLOW_OFF_MID: return ConditionAction.NoBlowOff_Middle;
            case EFFECT_TYPE.BLOW_OFF_STRONG: return ConditionAction.NoBlowOff_Strong;

            //	エフェクトは各強制移動　　仮やられ、グラップ、バウンド、眼差し
            case EFFECT_TYPE.DOWNFALL: return ConditionAction.NoFaint_Down;     //	仮やられ
            case EFFECT_TYPE.GRAPPLE: return ConditionAction.NoFaint_Grappled; //	グラップ
            case EFFECT_TYPE.BOUND: return ConditionAction.NoFaint_Bound;    //	バウンド
            case EFFECT_TYPE.LOOK_TO: return ConditionAction.NoFaint_FaceBurst; //	眼差し
        }

        return null;
    }

    /// <summary>
    /// The listed effect types are refused while IsSuperArmor reports true for the attacker; every
    /// other type passes.
    /// </summary>
    private bool IsPlayConditionEffect( EFFECT_TYPE effectType, BattleData fromBattleData )
    {
        switch( effectType ) {
            //SuperArmor中以下の状態異常を無効化する
            case EFFECT_TYPE.STUN:
            case EFFECT_TYPE.FREEZE:
            case EFFECT_TYPE.BIND:
            case EFFECT_TYPE.PARALYZE:
            case EFFECT_TYPE.SLEEP:
            case EFFECT_TYPE.FEAR:
            case EFFECT_TYPE.CHARM:
            case EFFECT_TYPE.CONFUSE:
            case EFFECT_TYPE.KNOCKBACK_NON:
            case EFFECT_TYPE.KNOCKBACK_WEAK:
            case EFFECT_TYPE.KNOCKBACK_MID:
            case EFFECT_TYPE.KNOCKBACK_STRONG:
            case EFFECT_TYPE.KNOCKBACK_HUGE:
            case EFFECT_TYPE.KNOCKBACK_DOWN:
            case EFFECT_TYPE.PULL_WEAK:
            case EFFECT_TYPE.PULL_MID:
            case EFFECT_TYPE.PULL_STRONG:
            case EFFECT_TYPE.PULL_HUGE:
            case EFFECT_TYPE.BLOW_OFF_WEAK:
            case EFFECT_TYPE.BLOW_OFF_MID:
            case EFFECT_TYPE.BLOW_OFF_STRONG:
            case EFFECT_TYPE.DOWNFALL:
            case EFFECT_TYPE.GRAPPLE:
            case EFFECT_TYPE.BOUND:
            case EFFECT_TYPE.LOOK_TO:
                return IsSuperArmor( fromBattleData ) == false;
        }
        return true;
    }

    /// <summary>自キャラにユーザー状態異常通知。</summary>
    /// <param name="type">状態異常タイプ</param>
    /// <param name="isOn">状態異常をオン（かかった）にするならtrue、オフにするならfalse</param>
    public void SendAbnormalStatusUpdate( ConditionAction type, bool isOn )
    {
    }

    /// <summary>自キャラにユーザー状態異常通知。</summary>
    /// <param name="bitFlag">振り分けられたBitの状態異常を同時に更新する</param>
    /// <param name="isOn">state_priority_abn_status.CODEを参照</param>
    public void SendAbnormalStatusUpdate( uint bitFlag, bool isOn )
    {
        // state_priority_abn_status.CODEを参照
        Logger.Warning( "SendAbnormalStatusUpdate now making..." );
    }


    public void recv_add_abnormal_status_notify( abnormal_status_struct status )
    {
        Logger.Warning( "SendAbnormalStatusUpdate now making..." );
    }

    /// <summary>スキルアクションが当たった時に状態異常発生可否判定を行いつつ発動させる処理。</summary>
    public bool GenerateDamageAbnormalStatuses( SKILL_ACTION_DATA skillActionData, uint fromObjectId, BattleData fromBattleData )
    {
        //コンボＥで発生する状態異常は遅延させて発生させるので、ここでは発生させない
        if( SkillActionTableHelper.IsConditionDelayExecute( skillActionData ) )
            return false;
        // A delayed condition returns false here without any roll.
        return GenerateAbnormalStatuses( skillActionData.condition, fromObjectId, fromBattleData );
    }

    /// <summary>スキルアクションが被弾者自身の場合に、状態異常発生可否判定を行いつつ発動させる処理。</summary>
    public bool GenerateEnemyHitSelfAbnormalStatuses( SkillActionDataCondition selfCondition, BattleData targetBattleData )
    {
        // The owner sent to the server is this character's own id, while the target is the source
        // used in the roll's self and super-armor checks.
        return GenerateAbnormalStatuses( selfCondition, battleData.ObjectID, targetBattleData );
    }

    /// <summary>状態異常発生可否判定を行いつつ発動させる処理。</summary>
    private bool GenerateAbnormalStatuses( SkillActionDataCondition skillCondition, uint fromObjectId, BattleData resistBattleData )
    {
        //発生可否判定
        if( IsSkillAbnormalStatusFire( skillCondition, resistBattleData ) == false )
            return false;
        // Returns false on a failed roll; otherwise it returns whether the merge changed the
        // public store.
        return GenerateAbnormalCondition( skillCondition, fromObjectId );
    }

    /// <summary>
    /// Removes lower-priority kinds, sends the removal and the new condition when this character is
    /// under control, and then merges the new condition locally whether or not it was sent.
    /// </summary>
    private bool GenerateAbnormalCondition( SkillActionDataCondition condition, uint fromObjectId )
    {
        // Only the client controlling this character sends changes to the server. Every client
        // still edits its own local store.
        bool isOwner = Game.Manager.ManagerBase<CharaManager>.GetInstance().IsUnderControl( battleData.ObjectID );

        //状態異常カテゴリ管理
        //優先度で状態異常を消す処理
        var removeKindList = GetRemoveConditionKindList( condition.data.kind );
        if( removeKindList != null ) {
            List<battle_condition_struct> removeList = new List<battle_condition_struct>();
            foreach( var removeKind in removeKindList ) {
                var removeKindCond = publicAbnormalStatusList.FirstOrDefault( arg => arg.Value.Condition.kind == removeKind );
                // A real entry has a non-null value, so it never equals the default pair, whose
                // key is 0 and value null. Equality with the default therefore means no entry of
                // that kind was found.
                if( !removeKindCond.Equals( default( KeyValuePair<uint, ConditionKindBase> ) ) ) {
                    //自キャラがオーナーの場合のみ、サーバーへ送信する
                    if( isOwner ) {
                        uint removeOwnerId = removeKindCond.Value.ConditionOwnerId;
                        //優先度の高い状態異常によって、状態異常が解除される場合は
                        //現在時刻を解除時間に設定する
                        battle_condition_struct cond = ConditionDataToServerCondition( removeOwnerId, removeKindCond.Value.Condition, 0 );
                        removeList.Add( cond );
                    }
                    // Disposed and removed locally even on a client that does not send.
                    removeKindCond.Value.Dispose();
                    publicAbnormalStatusList.Remove( removeKindCond.Key );
                }
            }

            //削除状態異常を送信する
            if( isOwner ) {
                // Sent even when no listed kind was held, in which case the list is empty.
                battleData.NetworkSkillCtrl.onSendConditionRemove( battleData.ObjectID, removeList );
            }
        }

        //発生する状態異常を送信
        ConditionData condData = condition.data;
        uint ownerID = fromObjectId;
        // The new record expires at now plus the condition's table lifetime.
        battle_condition_struct addCond = ConditionDataToServerCondition( ownerID, condData, condData.lifetime );
        List<battle_condition_struct> addList = new List<battle_condition_struct>();
        addList.Add( addCond );
        if( isOwner ) {
            battleData.NetworkSkillCtrl.onSendConditionAdd( battleData.ObjectID, addList );
        }

        //状態異常の追加
        battle_condition_struct[] conditionList = ClientConditionListToServerConditionList( addCond );

        return RecvAbnormalStatusUpdate( conditionList );
    }

    /// <summary>
    /// Counts first, then fills a fixed-size array, so the new record lands last. For example,
    /// three public entries, one with owner 0, plus a new record give length 3: two copies, then
    /// the new record at index 2.
    /// </summary>
    private battle_condition_struct[] ClientConditionListToServerConditionList( battle_condition_struct? newCond )
    {
        int condNum = 0;
        foreach( var condition in publicAbnormalStatusList ) {
            if( condition.Value.ConditionOwnerId != 0 ) {
                condNum++;
            }
        }
        if( newCond != null ) {
            condNum += 1;
        }

        var condList = new battle_condition_struct[condNum];

        var i = 0;
        foreach( var condition in publicAbnormalStatusList ) {
            if( condition.Value.ConditionOwnerId == 0 ) {
                continue;
            }
            condList[i].ownerobjectid = condition.Value.ConditionOwnerId;
            condList[i].master_condtion_id = condition.Value.Condition.id;
            condList[i].time = condition.Value.EndTime;
            i++;
        }

        if( newCond != null ) {
            condList[i] = newCond.Value;
        }

        return condList;
    }

    private bool IsValidCondition( ConditionData data, BATTLE_CONDITION condition )
    {
        // True when any effect of the condition has the given type.
        return data.conditions.Exists( obj => obj.type == condition );
    }

    public bool IsSkillAbnormalStatusFire( SkillActionDataCondition skillCondition, BattleData fromBattleData )
    {
        return IsAbnormalStatusFire( skillCondition.data, skillCondition.probabilityOfCondition, fromBattleData );
    }

    /// <summary>
    /// Checks run in order: null data, building, tracking on self, same id held, same kind at an
    /// equal or higher level, priority block, and finally a resistance roll.
    /// </summary>
    private bool IsAbnormalStatusFire( ConditionData condtionData, int probabilityOfCondition, BattleData fromBattleData )
    {
        if( condtionData == null ) {
            return false;
        }

        // 建物なら状態異常にかからない
        if( battleData.IsBuilding && !condtionData.isValidBuilding ) {
            return false;
        }

        // A TRACKING_MODE condition is refused when its source is this character itself.
        if( IsValidCondition( condtionData, BATTLE_CONDITION.TRACKING_MODE ) && battleData.ObjectID == fromBattleData.ObjectID ) {
            return false;
        }

        // Overlapping conditions are stored only in overlapAbnormalStatusList, so this check does
        // not see them and they can stack.
        if( publicAbnormalStatusList.ContainsKey( condtionData.id ) ) {
            //同一IDの状態異常は、付与しない（重ねがけ不可）
            return false;
        }

        // Only the first held entry of the same kind is compared. If level 2 is held, a new level
        // 2 is refused and a new level 3 passes, and GenerateAbnormalCondition may then remove the
        // older entry.
        foreach( var cond in publicAbnormalStatusList ) {
            if( cond.Value.Condition.kind == condtionData.kind ) {
                if( cond.Value.Condition.kindLevel >= condtionData.kindLevel ) {
                    return false;
                }
                break;
            }
        }

        //火属性など基本的な状態異常を引数に入れることができない（今は、設計ミスの回避として、優先度Eの状態異常の発動を全状態異常が阻害できない）
        //後に、この状態異常ＩＤを属性の状態異常を含めた独自の状態異常として用意する場合もある。そうなれば阻害条件も入れないかもしれない。
        if( IsBlockConditionProbability( condtionData.kind, fromBattleData ) ) {
            return false;
        }

        //被状態異常パラメータ
        uint resistParam = battleData.GetConditionResistParameter( condtionData.kind );
        // An int minus a uint is evaluated as long, so a resist above the probability gives a
        // negative value instead of wrapping around.
        long vanishProbability = probabilityOfCondition - resistParam;
        if( vanishProbability <= 0 ) {
            return false;
        }
        // Random.Range with ints returns 0 to 99. With a probability of 80 and a resist of 30 the
        // value is 50, and the roll passes on 0 to 50, which is 51 of 100 outcomes.
        if( vanishProbability < UnityEngine.Random.Range( 0, 100 ) ) {
            return false;
        }
        return true;
    }

    /// <summary>状態異常の阻害条件の優先度を満たせないかを判定。</summary>
    /// <param name="kind">状態異常の種類</param>
    /// <param name="fromBattleData">与ダメや回復を行ったキャラクター</param>
    private bool IsBlockConditionProbability( BATTLE_CONDITION_KIND kind, BattleData fromBattleData )
    {
        // Kinds missing from the priority table give -1 and are never blocked.
        var priority = GetConditionPriorityLevel( kind );

        //火属性など基本的な状態異常を引数に入れることができない（今は、設計ミスの回避として、優先度Eの状態異常の発動を全状態異常が阻害できない）
        if( priority < 0 ) {
            return false;
        }
        var maxLevel = GetNowConditionPriorityLevelMax( fromBattleData );

        //状態異常を引数に加える場合、判定処理の処理ミスを避けるために、僅かにマイナス方向で処理を行うべきである。
        return priority < maxLevel;
    }

    /// <summary>
    /// Ranks run from TRACKING_MODE at 1 up to MEGA_SLEEP at 6; no kind is given 2. Every other
    /// kind returns -1.
    /// </summary>
    private int GetConditionPriorityLevel( BATTLE_CONDITION_KIND kind )
    {
        switch( kind ) {
            case BATTLE_CONDITION_KIND.TRACKING_MODE:
                return 1;
            case BATTLE_CONDITION_KIND.DAMAGE_DOWN:
            case BATTLE_CONDITION_KIND.DAMAGE_UP:
            case BATTLE_CONDITION_KIND.INSTANT_DEATH:
            case BATTLE_CONDITION_KIND.IGNORE_DEF:
                return 3;
            case BATTLE_CONDITION_KIND.KNOCKBACK_RESIST:
            case BATTLE_CONDITION_KIND.BLOWOFF_RESIST:
                return 4;
            case BATTLE_CONDITION_KIND.SUPER_ARMOR:
                return 5;
            case BATTLE_CONDITION_KIND.MEGA_SLEEP:
                return 6;
        }
        return -1;
    }

    /// <summary>
    /// Starts at 0, so held kinds outside the table add nothing. Super armor against the source
    /// counts as 5, an active blow-off as 4, and an active knockback as 1.
    /// </summary>
    private int GetNowConditionPriorityLevelMax( BattleData fromBattleData )
    {
        var result = 0;
        foreach( var cond in PublicAbnormalStatusList ) {
            var level = GetConditionPriorityLevel( cond.Value.Condition.kind );
            if( level > result ) {
                result = level;
            }
        }

        if( IsSuperArmor( fromBattleData ) ) {
            var level = GetConditionPriorityLevel( BATTLE_CONDITION_KIND.SUPER_ARMOR );
            if( level > result ) {
                result = level;
            }
        }
        if( IsActiveBlowOff() ) {
            var level = GetConditionPriorityLevel( BATTLE_CONDITION_KIND.BLOWOFF_RESIST );
            if( level > result ) {
                result = level;
            }
        }
        if( IsActiveKnockBack() ) {
            var level = GetConditionPriorityLevel( BATTLE_CONDITION_KIND.TRACKING_MODE );
            if( level > result ) {
                result = level;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns null when nothing is to be removed. PLUNDER and MEGA_PLUNDER list their own kind, so
    /// a new one that passed the level check in IsAbnormalStatusFire replaces the held lower-level
    /// one.
    /// </summary>
    private BATTLE_CONDITION_KIND[] GetRemoveConditionKindList( BATTLE_CONDITION_KIND kind )
    {
        switch( kind ) {
            case BATTLE_CONDITION_KIND.TRACKING_MODE:
                return null;
            case BATTLE_CONDITION_KIND.SLEEP:
                return new BATTLE_CONDITION_KIND[] { BATTLE_CONDITION_KIND.TRACKING_MODE };
            case BATTLE_CONDITION_KIND.DAMAGE_DOWN:
            case BATTLE_CONDITION_KIND.DAMAGE_UP:
            case BATTLE_CONDITION_KIND.INSTANT_DEATH:
                return new BATTLE_CONDITION_KIND[] { BATTLE_CONDITION_KIND.TRACKING_MODE, BATTLE_CONDITION_KIND.SLEEP };
            case BATTLE_CONDITION_KIND.KNOCKBACK_RESIST:
            case BATTLE_CONDITION_KIND.BLOWOFF_RESIST:
                return new BATTLE_CONDITION_KIND[] { BATTLE_CONDITION_KIND.TRACKING_MODE, BATTLE_CONDITION_KIND.SLEEP, BATTLE_CONDITION_KIND.DAMAGE_DOWN, BATTLE_CONDITION_KIND.DAMAGE_UP, BATTLE_CONDITION_KIND.INSTANT_DEATH };
            case BATTLE_CONDITION_KIND.SUPER_ARMOR:
                return new BATTLE_CONDITION_KIND[] { BATTLE_CONDITION_KIND.TRACKING_MODE, BATTLE_CONDITION_KIND.SLEEP, BATTLE_CONDITION_KIND.DAMAGE_DOWN, BATTLE_CONDITION_KIND.DAMAGE_UP, BATTLE_CONDITION_KIND.INSTANT_DEATH, BATTLE_CONDITION_KIND.BLOWOFF_RESIST, BATTLE_CONDITION_KIND.KNOCKBACK_RESIST };
            case BATTLE_CONDITION_KIND.MEGA_SLEEP:
                return new BATTLE_CONDITION_KIND[] { BATTLE_CONDITION_KIND.TRACKING_MODE, BATTLE_CONDITION_KIND.SLEEP, BATTLE_CONDITION_KIND.DAMAGE_DOWN, BATTLE_CONDITION_KIND.DAMAGE_UP, BATTLE_CONDITION_KIND.INSTANT_DEATH, BATTLE_CONDITION_KIND.BLOWOFF_RESIST, BATTLE_CONDITION_KIND.KNOCKBACK_RESIST, BATTLE_CONDITION_KIND.SUPER_ARMOR };
            case BATTLE_CONDITION_KIND.PLUNDER:
                return new BATTLE_CONDITION_KIND[] { BATTLE_CONDITION_KIND.PLUNDER };
            case BATTLE_CONDITION_KIND.MEGA_PLUNDER:
                return new BATTLE_CONDITION_KIND[] { BATTLE_CONDITION_KIND.MEGA_PLUNDER };
        }
        return null;
    }

    private void OnActionTrigger( string triggerType, string param )
    {
        // A parameter of "1" switches the action on and any other value switches it off. Unknown
        // trigger types are ignored.
        switch( triggerType ) {
            //コスト成約が解除された場合は、見えなくなることも視認不可能も治るので、ここでは値を無視した処理は行っていない
            case "CANTTOUCH":
                ConditionOnOff( ConditionAction.CanttouchByInvincible, param == "1" ? true : false );
                ConditionOnOff( ConditionAction.Extinction, param == "1" ? true : false );
                break;
            case "VANISH":
                ConditionOnOff( ConditionAction.Vanish, param == "1" ? true : false );
                break;
            case "SUPERARMOR":
                ConditionOnOff( ConditionAction.SUPER_ARMOR, param == "1" ? true : false );
                break;
        }
    }

    private void OnActionCharacterThrough( float limitTime )
    {
        // A timed local CHARACTER_THROUGH. A second trigger while one is held is ignored and does
        // not extend it.
        LocalRequestActivate( ConditionAction.CHARACTER_THROUGH, limitTime );
    }

    private void ConditionOnOff( ConditionAction type, bool isOn )
    {
        // On uses ConditionBase.infinityWaitTime as the duration, so the action lasts until it is
        // switched off or Restart runs.
        if( isOn ) {
            LocalRequestActivate( type );
        }
        else {
            LocalRequestDeactivate( type );
        }
    }

    /// <summary>サーバーからの状態異常リスト通知処理。</summary>
    public bool RecvAbnormalStatusUpdate( battle_condition_struct[] nextConditions )
    {
        // Returns whether the public store changed. A null list changes nothing.
        if( nextConditions == null ) {
            return false;
        }

        bool isChange = false;

        //overlapAbnormalStatusIDHashのIsLatestUpdateをfalseにする、抜けて終了を防ぐために
        overlapAbnormalStatusList.ForEach( obj =>
        {
            // After this reset each overlap entry can be claimed by at most one incoming record,
            // so two records with the same id map to two separate entries.
            obj.IsCheckedUpdate = false;
        } );

        //①　新規追加された状態異常の追加
        foreach( var cond in nextConditions ) {
            // Records with condition id 0 are skipped.
            if( cond.master_condtion_id == 0 ) {
                continue;
            }
            BattleData condOwner = CharaManager.GetInstance().GetCharacterData( cond.ownerobjectid );

            ConditionData condData = ConditionTableHelper.GetConditionData( cond.master_condtion_id );

            // A condition missing from the table is handled like a non-overlapping one.
            if( condData == null || condData.canOverlap == false ) {
                //重複しない状態異常は、public、 localどちらでも、IDの変更がないかを判定する。
                ConditionKindBase targetCond = null;
                if( publicAbnormalStatusList.TryGetValue( cond.master_condtion_id, out targetCond ) == false ) {
                    targetCond = MakeConditionKind( cond, condOwner );
                    publicAbnormalStatusList.Add( cond.master_condtion_id, targetCond );
                    isChange = true;
                }
                else {
                    //変更があった場合は上書き＆アップデートフラグを更新
                    if( cond.time != targetCond.EndTime ) {
                        targetCond.EndTime = cond.time;
                        //Oncloseが無効（アバターのPlayer作成のタイミングにぶつかると消される。）
                        isChange = true;
                    }
                }
            }
            else {
                //重複可能な状態異常は、forEachで回すのが辛い。
                ConditionKindBase targetCond = overlapAbnormalStatusList.Find( obj => obj.IsCheckedUpdate == false && obj.Id == cond.master_condtion_id );
                if( targetCond == null ) {
                    //新規追加
                    targetCond = MakeConditionKind( cond, condOwner );
                    targetCond.IsCheckedUpdate = true;
                    overlapAbnormalStatusList.Add( targetCond );
                }
                else {
                    targetCond.IsCheckedUpdate = true;
                }
            }
        }

        //②、非同期で抜けた状態異常のIDの終了処理
        if( publicAbnormalStatusList.Count != 0 ) {
            foreach( var cond in publicAbnormalStatusList ) {
                bool isRemove = true;
                for( int i = 0; i < nextConditions.Length; i++ ) {
                    battle_condition_struct cond2 = nextConditions[i];
                    if( cond2.master_condtion_id == cond.Key ) {
                        isRemove = false;
                        break;
                    }
                }
                if( isRemove == true ) {
                    cond.Value.EndTime = GameTime.Now.ConvertToServerTime();
                    //Oncloseが無効（アバターのPlayer作成のタイミングにぶつかると消される。）
                    isChange = true;
                }
            }
        }

        if( isChange ) {
            isRequestConditionUpdate = true;
        }
        return isChange;
    }

    /// <summary>
    /// SLEEP and SENTENCE_OF_DEATH get their own subclasses; every other kind uses
    /// ConditionKindBase. Each is built for this character and initialised with the server end time
    /// and the attacker.
    /// </summary>
    private ConditionKindBase MakeConditionKind( battle_condition_struct cond, BattleData attacker )
    {
        ConditionData data = ConditionTableHelper.GetConditionData( cond.master_condtion_id );

        ConditionKindBase condKind = null;
        switch( data.kind ) {
            case BATTLE_CONDITION_KIND.SLEEP:
                condKind = new ConditionKindSleep( battleData );
                break;
            case BATTLE_CONDITION_KIND.SENTENCE_OF_DEATH:
                condKind = new ConditionKindSentenceOfDeath( battleData );
                break;
            default:
                condKind = new ConditionKindBase( battleData );
                break;
        }

        condKind.Initialize( data, cond.time, attacker );

        return condKind;
    }

    /// <summary>
    /// Keeps at most one effect per type in list. When one exists, IsChange, given the old and the
    /// new param, decides whether the new effect replaces it.
    /// </summary>
    private void _UpdateBuffDebuff( ConditionEffectData condEffect, List<ConditionEffectData> list, Func<int, int, bool> IsChange )
    {
        var cond = list.Find( obj => obj.type == condEffect.type );
        if( cond != null ) {
            //状態異常の値の更新
            if( IsChange( cond.param, condEffect.param ) ) {
                list.Remove( cond );
                list.Add( condEffect );
            }
        }
        else {
            list.Add( condEffect );
        }
    }

    /// <summary>
    /// Above 100 is a buff and below 100 a debuff, so a buff-type effect of exactly 100 is neither.
    /// </summary>
    public static bool isBuff( ConditionEffectData effectData )
    {
        if( isBuffDebuff( effectData ) ) {
            //param以上
            return effectData.param > 100;
        }
        return false;
    }
    public static bool isDebuff( ConditionEffectData effectData )
    {
        if( isBuffDebuff( effectData ) ) {
            //param以下
            return effectData.param < 100;
        }
        return false;
    }
    public static bool isBuffDebuff( ConditionEffectData effectData )
    {
        return isBuffDebuff( effectData.type );
    }

    /// <summary>Whether an action is a buff or debuff: some condition in the table gives it through a buff or debuff effect.</summary>
    public static bool isBuffDebuff( ConditionAction id )
    {
        // Scans the whole condition table on each call.
        return DatabaseAsset.GetInstance().Database.ConditionTable.Values.Any( cond => cond.conditions.Exists( effect => effect.actionType == id && isBuffDebuff( effect ) ) );
    }

    private static bool isBuffDebuff( BATTLE_CONDITION id )
    {
        // These types are summed as buff or debuff offsets and never activated as actions by
        // UpdateConditionAction.
        switch( id ) {
            case BATTLE_CONDITION.SPEED_U_WEAK:
            case BATTLE_CONDITION.SPEED_U_MID:
            case BATTLE_CONDITION.SPEED_U_STRONG:
            case BATTLE_CONDITION.SPEED_U_VERY_STRONG:
            case BATTLE_CONDITION.SPEED_D_WEAK:
            case BATTLE_CONDITION.SPEED_D_MID:
            case BATTLE_CONDITION.SPEED_D_STRONG:
            case BATTLE_CONDITION.SPEED_D_VERY_STRONG:
            case BATTLE_CONDITION.SUPER_ARMOR:
            case BATTLE_CONDITION.EXP_U_WEAK:
            case BATTLE_CONDITION.EXP_U_MID:
            case BATTLE_CONDITION.EXP_U_STRONG:
            case BATTLE_CONDITION.EXP_U_VERY_STRONG:
            case BATTLE_CONDITION.COST_D_WEAK:
            case BATTLE_CONDITION.COST_D_MID:
            case BATTLE_CONDITION.COST_D_STRONG:
            case BATTLE_CONDITION.COST_D_VERY_STRONG:
            case BATTLE_CONDITION.FATAL_INSTANT_DEATH_UP_WEAK:
            case BATTLE_CONDITION.FATAL_INSTANT_DEATH_UP_MID:
            case BATTLE_CONDITION.FATAL_INSTANT_DEATH_UP_STRONG:
            case BATTLE_CONDITION.FATAL_INSTANT_DEATH_UP_VERY_STRONG:
            case BATTLE_CONDITION.ANTI_DEADLY:
            case BATTLE_CONDITION.SPEED_UP:
            case BATTLE_CONDITION.ATTACK_POINT_UP:
            case BATTLE_CONDITION.DEFENCE_POINT_UP:
            case BATTLE_CONDITION.SPEED_DOWN:
            case BATTLE_CONDITION.ATTACK_POINT_DOWN:
            case BATTLE_CONDITION.DEFENSE_POINT_DOWN:
            case BATTLE_CONDITION.CHARGE_VALUE_RATIO_UP:
            case BATTLE_CONDITION.CHARGE_VALUE_RATIO_DOWN:
            case BATTLE_CONDITION.DAMAGE_UP_WEAK:
            case BATTLE_CONDITION.DAMAGE_UP_MID:
            case BATTLE_CONDITION.DAMAGE_UP_STRONG:
            case BATTLE_CONDITION.DAMAGE_DOWN_WEAK:
            case BATTLE_CONDITION.DAMAGE_DOWN_MID:
            case BATTLE_CONDITION.DAMAGE_DOWN_STRONG:
            case BATTLE_CONDITION.GUARD_U_WEAK:
            case BATTLE_CONDITION.GUARD_U_MID:
            case BATTLE_CONDITION.GUARD_U_STRONG:
            case BATTLE_CONDITION.GUARD_U_VERY_STRONG:
            case BATTLE_CONDITION.SEAL: return true;
        }
        return false;
    }

    /// <summary>
    /// For TectonicSufferedUp, the time already elapsed is taken off the param, giving the time
    /// left. Every other action returns its param unchanged.
    /// </summary>
    private float GetConditionActionParam( ConditionKindBase condKind, ConditionEffectData condEffect )
    {
        //テクトニック系印＝ダメージ受けると発動する印
        //テクトニック系印（攻撃アップ）は重複チェックのためにも必要
        if( condEffect.actionType == ConditionAction.TectonicSufferedUp ) {
            //減少した量を計算してparamと足し算することで残りの時間にする
            return condEffect.param - condKind.GetElapsedTime();
        }
        else {
            return condEffect.param;
        }
    }

    private bool CancelConditonBySuperArmor( BATTLE_CONDITION condition, BattleData attacker )
    {
        // True only when the attacker faces super armor and the table marks the condition as
        // checked against it.
        return IsSuperArmor( attacker ) && ConditionTableHelper.UseCheckSuperArmorCondition( condition );
    }

    private float GetConditionEffectLifeTime( ConditionAction type, float param )
    {
        switch( type ) {
            case ConditionAction.NoKnockBack:
            case ConditionAction.NoFaint_Grappled:
            case ConditionAction.NoFaint_Bound:
            case ConditionAction.NoFaint_FaceBurst: {
                    // The param is cast to int, dropping any fraction, and this character's Weight
                    // is subtracted. A param of 30 against a weight of 50 gives -20, so no local
                    // condition is added.
                    var weight = (int)param - battleData.Weight;
                    //ノックバック無効
                    if( weight < 0 ) {
                        return float.NegativeInfinity;
                    }

                    // Knockback-style actions read the knockback table by weight; the branch below
                    // reads the blow-off table by action and weight.
                    var data = DatabaseAsset.GetInstance().GetKnockbackData( weight );
                    if( data == null ) {
                        return float.NegativeInfinity;
                    }

                    //movetime + rigidTimeの時間の間だけ、状態異常の効果が持続する
                    return data.moveTime + data.rigidTime;
                }
            case ConditionAction.NoKnockBack_Weak:
            case ConditionAction.NoKnockBack_Middle:
            case ConditionAction.NoKnockBack_Strong:
            case ConditionAction.NoKnockBack_Huge:
            case ConditionAction.NoKnockBack_KO:
            case ConditionAction.NoBlowOff_Weak:
            case ConditionAction.NoBlowOff_Middle:
            case ConditionAction.NoBlowOff_Strong:
            case ConditionAction.NoFaint_Down: {
                    var weight = (int)param - battleData.Weight;
                    //吹き飛び防止
                    if( weight < 0 ) {
                        return float.NegativeInfinity;
                    }

                    var data = DatabaseAsset.GetInstance().GetBlowOffData( type, weight );
                    if( data == null ) {
                        return float.NegativeInfinity;
                    }

                    //吹き飛び防止の場合
                    //movetime + rigidTimeの時間の間だけ、状態異常の効果が持続する
                    return data.moveTime + data.rigidTime;
                }
        }

        return 0;
    }

    /// <summary>指定状態異常にかかっているかのパラメーターを取得。</summary>
    /// <param name="id">状態異常ID</param>
    /// <remarks>戻り値の計算方法が型によって異なりますので、ConditionActionをご確認ください</remarks>
    public float GetBuffParameter( ConditionAction id )
    {
        // Adds each buff's offset from 100, from overlapping conditions and from
        // ActiveBufferParameter. An overlapping 130 and an active 80 give 30-20=10, and 110 is
        // returned as 1.10.
        int totalParam = 0;

        foreach( var cond in overlapAbnormalStatusList ) {
            foreach( var condEffect in cond.Condition.conditions ) {
                if( condEffect.actionType == id && isBuffDebuff( condEffect ) ) {
                    totalParam += ( condEffect.param - 100 );
                }
            }
        }

        if( ActiveBufferParameter != null ) {
            int param = 0;
            if( ActiveBufferParameter.TryGetValue( id, out param ) ) {
                totalParam += ( param - 100 );
            }
        }

        if( totalParam != 0 ) {
            // Clamped at 0, so a total of -150 returns 0.
            totalParam = Mathf.Max( 0, totalParam + 100 );
            return totalParam * .01f;
        }

        // Reached when the offsets sum to exactly 0, as with 120 and 80 together, as well as when
        // no buff is held. The listed actions then return 0 and the rest return 1.0.
        switch( id ) {
            // running//毒＝パラメーターがない＝スクリプトからも見られないを防ぐ
            case ConditionAction.PoisonDamage:
            case ConditionAction.TectonicShield:
            case ConditionAction.TectonicShieldExtend:
            case ConditionAction.TectonicShieldExtend_2:
            case ConditionAction.BurnDamage:
            case ConditionAction.TectonicRetribution:
            // Read as rates to take off or as attribute bonuses and resistances to add, where no
            // buff means none.
            case ConditionAction.RESISTANCE_ATTRIBUTE_FIRE:
            case ConditionAction.RESISTANCE_ATTRIBUTE_ICE:
            case ConditionAction.RESISTANCE_ATTRIBUTE_LIGHT:
            case ConditionAction.RESISTANCE_ATTRIBUTE_EARTH:
            case ConditionAction.RESISTANCE_ATTRIBUTE_SHADOW:
            case ConditionAction.RESISTANCE_ATTRIBUTE_DARKNESS:
            case ConditionAction.CREEP_DAMAGE_REDUCE:
            case ConditionAction.CREEP_DAMAGE_REDUCE_MAGICAL:
            case ConditionAction.HP_RATE_DAMAGE_REDUCE:
            case ConditionAction.DAMAGE_REDUCE:
            case ConditionAction.ATTRIBUTE_BUFF_EARTH_04:
            case ConditionAction.ATTRIBUTE_BUFF_FIRE_04:
            case ConditionAction.ATTRIBUTE_BUFF_WATER_04:
            case ConditionAction.ATTRIBUTE_BUFF_WIND_04:
            case ConditionAction.ATTRIBUTE_BUFF_LIGHT_04:
            case ConditionAction.ATTRIBUTE_BUFF_DARK_04:
            case ConditionAction.ATTRIBUTE_REDUCE_EARTH_04:
            case ConditionAction.ATTRIBUTE_REDUCE_FIRE_04:
            case ConditionAction.ATTRIBUTE_REDUCE_WATER_04:
            case ConditionAction.ATTRIBUTE_REDUCE_WIND_04:
            case ConditionAction.ATTRIBUTE_REDUCE_LIGHT_04:
            case ConditionAction.ATTRIBUTE_REDUCE_DARK_04:
                return 0.0f;
            case ConditionAction.Fury:
            case ConditionAction.Fury_Less:
            case ConditionAction.Fury_Less2:
            case ConditionAction.Fury_DotDamage:
            case ConditionAction.Fury_AttackUp:
            case ConditionAction.Fury_AttackUp_Less:
            case ConditionAction.Fury_Shield:
            case ConditionAction.Fury_Shield_Less:
            case ConditionAction.Fury_MoveSpeed:
            case ConditionAction.Fury_MoveSpeed_Less:
            case ConditionAction.Fury_MoveSpeed_Less2:
            case ConditionAction.Fury_Ex:
            case ConditionAction.Fury_Ex_Less:
            case ConditionAction.Fury_Ex_Less2:
            case ConditionAction.Fury_Ex_DotDamage:
            case ConditionAction.Fury_Ex_AttackUp:
            case ConditionAction.Fury_Ex_Shield:
            case ConditionAction.Fury_Ex_MoveSpeed:
                return 0;
        }

        return 1.0f;
    }

    /// <summary>指定状態異常をユーザー状態異常ID型でキャンセルさせる処理。</summary>
    /// <param name="id">ユーザー状態異常ID</param>
    public void CancelPublicCondition( uint id )
    {
        // Only asks the server to remove the condition. The local entry stays until a later list
        // update drops it or it ends by itself.
        if( publicAbnormalStatusList.ContainsKey( id ) ) {
            networkSkillCtrl.onSendConditionRemove( battleData.ObjectID, id );
        }
    }

    /// <summary>
    /// The time field is now plus lifeTime seconds in server time, so a lifeTime of 0 means now.
    /// </summary>
    public static battle_condition_struct ConditionDataToServerCondition( uint ownerID, ConditionData condition, float lifeTime )
    {
        battle_condition_struct newAbnormal;
        newAbnormal = new battle_condition_struct();

        newAbnormal.ownerobjectid = ownerID;
        newAbnormal.master_condtion_id = condition.id;

        GameTime gameTime = GameTime.Now;
        gameTime.AddSeconds( lifeTime );
        newAbnormal.time = gameTime.ConvertToServerTime();
        return newAbnormal;
    }

    public bool IsActiveKind( BATTLE_CONDITION_KIND kind )
    {
        // Looks only at the public store, so kinds held only as overlapping conditions are not
        // seen.
        return publicAbnormalStatusList.Any( arg => arg.Value.Condition.kind == kind );
    }

    bool IsContagionCondition( BATTLE_CONDITION_KIND kind )
    {
        switch( kind ) {
            case BATTLE_CONDITION_KIND.CONTAGION:
                return true;
        }
        return false;
    }

    IEnumerable<ConditionKindBase> GetContagionList()
    {
        // Lazy query over the live dictionary, read by another character's Contagion.
        return publicAbnormalStatusList.Where( arg => IsContagionCondition( arg.Value.Condition.kind ) ).Select( arg => arg.Value );
    }

    IEnumerator UpdateContagion()
    {
        while( gameObject != null ) {
            yield return new WaitForSeconds( 0.5f );
            Contagion();
        }
    }

    /// <summary>
    /// Runs only on the client controlling this living character. Friendly players and mobs whose
    /// bodies touch it offer their contagion conditions, which are rolled and then sent in one
    /// batch.
    /// </summary>
    void Contagion()
    {
        if( !CharaManager.GetInstance().IsUnderControl( battleData.ObjectID ) ) {
            return;
        }

        if( battleData.IsDead ) {
            return;
        }

        List<battle_condition_struct> clientAbCondsList = new List<battle_condition_struct>();

        var characterList = CharaManager.GetInstance().CharacterList;
        var characterListEnum = characterList.GetEnumerator();
        var selfPos = battleData.CachedTransform.position;
        while( characterListEnum.MoveNext() ) {
            var otherBattleData = characterListEnum.Current.Value;
            if( otherBattleData == null ) {
                continue;
            }

            if( otherBattleData.ObjectID == battleData.ObjectID ) {
                continue;
            }

            if( !( otherBattleData.IsPlayer || otherBattleData.IsMob ) ) {
                continue;
            }
            //敵/味方判定
            if( !BattleData.IsFriendTeam( battleData, otherBattleData ) ) {
                continue;
            }

            // Radii of 0.5 and 0.7 give 1.2, squared to 1.44. The comparison uses squared distance
            // and is strict, so characters exactly 1.2 apart do not spread anything.
            float distanceAverage = battleData.BodyRadius + otherBattleData.BodyRadius;
            distanceAverage *= distanceAverage;
            var otherPos = selfPos - otherBattleData.CachedTransform.position;
            //感染距離に達していない（プレイヤーとの感染ボーダーを距離と仮定する）
            if( otherPos.sqrMagnitude >= distanceAverage ) {
                continue;
            }

            var contagionList = otherBattleData.ConditionCtrl.GetContagionList();
            var contagionEnum = contagionList.GetEnumerator();
            while( contagionEnum.MoveNext() ) {
                var condKind = contagionEnum.Current;
                ConditionData contagionCondData = condKind.Condition;
                //自身が同じ状態異常になる場合は感染しない
                if( IsActiveKind( contagionCondData.kind ) ) {
                    continue;
                }
                //同じ感染状態異常が使われていたら使わない
                if( clientAbCondsList.Exists( obj => obj.master_condtion_id == contagionCondData.id ) ) {
                    continue;
                }
                //被状態異常パラメータ
                if( !IsAbnormalStatusFire( contagionCondData, 100, otherBattleData ) ) {
                    continue;
                }
                // The original owner of the condition is kept, and the lifetime restarts from the
                // table value.
                battle_condition_struct clientAbCond = ConditionDataToServerCondition( condKind.ConditionOwnerId, contagionCondData, contagionCondData.lifetime );
                clientAbCondsList.Add( clientAbCond );
            }

        }

        if( clientAbCondsList.Count > 0 ) {
            battleData.NetworkSkillCtrl.onSendConditionAdd( battleData.ObjectID, clientAbCondsList );
        }
    }

    public void RequestInstantDeath()
    {
        if( battleData.NetworkSkillCtrl != null ) {
            // Sends a suicide-damage request when a network controller exists; otherwise it does
            // nothing.
            battleData.NetworkSkillCtrl.SendSuicideDamage();
        }
    }

    public uint GetConditionKindLevel( BATTLE_CONDITION_KIND kind )
    {
        // Returns 0 when no public condition of that kind is held.
        var cond = GetActiveKindCondition( kind );
        if( cond != null && cond.Condition != null ) {
            return cond.Condition.kindLevel;
        }

        return 0;
    }

    public ConditionKindBase GetActiveKindCondition( BATTLE_CONDITION_KIND kind )
    {
        // The first held entry of the kind, or null when none is held.
        var result = publicAbnormalStatusList.FirstOrDefault( arg => arg.Value.Condition.kind == kind );
        if( !result.Equals( default( KeyValuePair<uint, ConditionKindBase> ) ) ) {
            return result.Value;
        }

        return null;
    }

    public Dictionary<ConditionAction, ConditionBase> GetConditionActions()
    {
        // Returns the controller's live dictionary, not a copy.
        return conditionActionControl.conditions;
    }
}
