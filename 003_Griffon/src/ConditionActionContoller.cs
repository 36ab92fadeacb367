/*
 * Keeps one reusable ConditionBase instance per ConditionAction id for the object it sits on,
 * creating each instance lazily on its first activation. Activate and Deactivate only queue
 * requests; Update applies queued deactivations, then queued activations, then ticks every stored
 * condition, advances the switchable-effect timer and pushes the immobilized state to BattleData.
 * Query methods such as IsActive, IsSuperArmor and IsImmobilized read the stored instances and,
 * for some checks, the active state in BattleData.StateCtrl. When several active conditions carry
 * a switchableEffectID, a timer cycles their effects one at a time. The three public events report
 * activations, refreshes and deactivations to outside code.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Griffon.Condition;
using Griffon;

public class ConditionActionContoller
    : MonoBehaviour
{
    /// <summary>
    /// Raised only when an inactive instance's Activate call returns true, with the id and the
    /// instance.
    /// </summary>
    public System.Action<ConditionAction, ConditionBase> ActivateEvent;
    /// <summary>
    /// Raised when an activation request reaches an instance that is already active, after its
    /// parameter has been refreshed with UpdateParam.
    /// </summary>
    public System.Action<ConditionAction, ConditionBase> UpdateEvent;
    /// <summary>
    /// Raised from each instance's own DeactivateEvent, which MakeInstance subscribes to, so it
    /// reports the id whenever the instance raises that event, whatever triggers it.
    /// </summary>
    public System.Action<ConditionAction> DeactivateEvent;

    /// <summary>
    /// Looked up in Awake and, if still missing, polled for in Start; most queries dereference it.
    /// </summary>
    private BattleData battleData;
    private ActionController actionCtrl;
    /// <summary>
    /// Found once Start has finished waiting; SwitchEffect uses it to spawn the switchable effects.
    /// </summary>
    private EffectRootController effectRoot;

    //-----------------------------
    private List<ActiveRequestData> activeRequestList = new List<ActiveRequestData>();
    /// <summary>
    /// Pending requests, drained at the start of the next Update. Activate and Deactivate each
    /// remove the id from the other list, so one id is never queued for both at once.
    /// </summary>
    private List<ConditionAction> deactiveRequestList = new List<ConditionAction>();

    // 切り替えできるエフェクトのコントロール
    private EffectController activeSwitchableEffect;
    /// <summary>
    /// Id whose effect SwitchEffect chose last; null when none is chosen or the chosen one has
    /// ended.
    /// </summary>
    private ConditionAction? nowCondition;
    private int nowPlayingEffectID;
    /// <summary>
    /// Last value sent to BattleData.ImmobilizedFlag, so On and Off are called only when the
    /// combined state changes.
    /// </summary>
    private bool beforeImmobilizedFlag;

    /// <summary>
    /// Seconds each effect stays before SwitchEffect moves to the next active one.
    /// </summary>
    private float swtchPitch = 0.5f;
    /// <summary>
    /// float.MaxValue means the timer is stopped; zero means a switch happens on the next Update.
    /// </summary>
    private float effectSwitchTime = float.MaxValue;

    //-----------------------------
    public Dictionary<ConditionAction, ConditionBase> conditions { get ; private set; }

    /// <summary>
    /// The dictionary is built here rather than in Start so that Restart and the query methods work
    /// as soon as the component exists.
    /// </summary>
    private void Awake()
    {
        conditions = new Dictionary<ConditionAction, ConditionBase>();

        battleData = this.gameObject.GetComponent<BattleData>();
    }

    /// <summary>
    /// Runs as a coroutine, waiting one frame at a time until BattleData exists and then until its
    /// ActionCtrl exists, and only then finds the effect root.
    /// </summary>
    private IEnumerator Start()
    {
        while (battleData == null)
        {
            battleData = this.gameObject.GetComponent<BattleData>();
            if (battleData == null)
                yield return null;
        }

        while (actionCtrl == null)
        {
            this.actionCtrl = battleData.ActionCtrl;
            if (actionCtrl == null)
                yield return null;
        }

        // Set only after both waits succeed, so it stays null during those frames.
        this.effectRoot = EffectRootController.FindEffectRoot();
    }

    /// <summary>
    /// Drops every stored instance so the next activation of any id builds a fresh one; pending
    /// requests and switchable-effect state are left unchanged.
    /// </summary>
    public void Restart()
    {
        this.conditions.Clear();
    }


    /// <summary>
    /// Because queued requests are applied here, an Activate call takes effect on the next Update,
    /// and IsActive reports false for that id until then.
    /// </summary>
    void Update()
    {
        // 前処理
        this.ReflectDeactiveRequest();
        this.ReflectActiveRequest();

        // コンディション更新
        if (conditions != null)
        {
            foreach (var cond in conditions)
            {
                if (cond.Value == null)
                    continue;
                cond.Value.Update();
            }
        }

        UpdateEffectSwithchTimer();
        UpdateImmobilizedFlag();
    }

    /// <summary>
    /// Disposes every stored instance, then nulls the dictionary and shuts down the switchable
    /// effect.
    /// </summary>
    void OnDestroy()
    {
        // コンディションの終了処理を呼び出す
        foreach (var cond in conditions)
        {
            if (cond.Value == null)
                continue;
            cond.Value.Dispose();
        }

        conditions = null;
        ClearSwitchableEffect();
    }

    /// <summary>
    /// ContainsKey is checked first because GetInstance would otherwise create and store a new
    /// instance just to answer the query.
    /// </summary>
    public bool IsActive(ConditionAction id)
    {
        if (conditions.ContainsKey(id) == false)
            return false;

        ConditionBase cond = GetInstance(id);
        return cond != null && cond.IsActive();
    }

    /// <summary>
    /// Checks only the three faint ids; the other ids that MakeInstance also maps to Faint are not
    /// counted here.
    /// </summary>
    public bool IsActiveFaint()
    {
        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_FAINT))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_ICE_FAINT))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_ELEC_FAINT))
            return true;

        return false;
    }

    /// <summary>
    /// Covers the same nine ids that MakeInstance maps to BlowOff.
    /// </summary>
    public bool IsActiveBlowOff()
    {
        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_FIRE))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_ELEC))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_THRUST))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_ICE))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_RUSH))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_EXPLOSION))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_SLASH))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_DARK))
            return true;

        return false;
    }

    /// <summary>
    /// Counts plain knockback and the three KnockbackFaint variants.
    /// </summary>
    public bool IsActiveKnockBack()
    {
        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_KNOCKBACK))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_KNOCKBACK_FAINT))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_ELEC_KNOCKBACK_FAINT))
            return true;

        if (IsActive(ConditionAction.CORE_EVENT_DAMAGE_ICE_KNOCKBACK_FAINT))
            return true;

        return false;
    }

    /// <summary>
    /// True for the INVINCIBLE condition or while the object's state is ADVENT, even with no
    /// condition active.
    /// </summary>
    public bool IsInvincible()
    {
        if (IsActive(ConditionAction.INVINCIBLE))
            return true;

        if (IsActiveAdvent())
            return true;

        return false;
    }

    /// <summary>
    /// When both the attacker and this object are players and IsStrongJobCategory holds for the
    /// attacker's job against this one, super armor is ignored and false is returned even if
    /// SUPER_ARMOR is active; otherwise either super armor condition gives true.
    /// </summary>
    public bool IsSuperArmor(BattleData attacker)
    {
        // 格上派生
        if( attacker != null && attacker.IsPlayer == true )
        {
            if( battleData.IsPlayer == true && DamageCalculation.IsStrongJobCategory(attacker.JobCategory, battleData.JobCategory) == true )
            {
                // 同格以上の相手なので、
                return false;
            }
        }

        if (IsActive(ConditionAction.SUPER_ARMOR))
            return true;

        if (IsActive(ConditionAction.EXCEED_SUPERARMOR))
            return true;

        return false;
    }

    /// <summary>
    /// Active conditions are checked first, then the current object state; either one being
    /// immobilized is enough.
    /// </summary>
    public bool IsImmobilized()
    {
        if (HasImmobilizedCondition())
        {
            return true;
        }
        else if (battleData.StateCtrl.m_ActiveState != null && battleData.StateCtrl.m_ActiveState.IsImmobilized())
        {
            return true;
        }
        return false;
    }

    public bool IsStationary()
    {
        if (HasStationaryCondition())
        {
            return true;
        }
        else if (battleData.StateCtrl.m_ActiveState != null && battleData.StateCtrl.m_ActiveState.IsStationary())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scans every stored instance, skipping inactive ones, and stops at the first active one that
    /// reports IsImmobilized.
    /// </summary>
    public bool HasImmobilizedCondition()
    {
        foreach( var condPair in conditions ) {
            if (condPair.Value.IsActive() == false)
                continue;
            if (condPair.Value.IsImmobilized())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same scan as HasImmobilizedCondition, but asking IsStationary.
    /// </summary>
    public bool HasStationaryCondition()
    {
        foreach (var condPair in conditions)
        {
            if (condPair.Value.IsActive() == false)
                continue;
            if (condPair.Value.IsStationary())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// BODYTYPE_PASSIVE is the id MakeInstance maps to CantHit.
    /// </summary>
    public bool IsCantHit()
    {
        if (IsActive(ConditionAction.BODYTYPE_PASSIVE))
            return true;

        return false;
    }

    /// <summary>
    /// CORE_EVENT_MISS is the id MakeInstance maps to Blind.
    /// </summary>
    public bool IsBlind()
    {
        if (IsActive(ConditionAction.CORE_EVENT_MISS))
            return true;

        return false;
    }
    //-----------------------------

    /// <summary>
    /// Activates the condition action.
    /// </summary>
    /// <param name="id">Identifier.</param>
    /// <param name="fromBattleData">From battle data.</param>
    /// <param name="damagePosition">Damage position.</param>
    /// <param name="condParam">Condition parameter.</param>
    public void Activate( ConditionAction id, BattleData fromBattleData, Vector3? damagePosition, float condParam, float lifetime )
    {
        // An id of zero is dropped here without being queued.
        if ((int)id == 0)
        {
            return;
        }

        this.RequestActivateConditionAction(id, fromBattleData, damagePosition, condParam, lifetime);
    }

    // コンディションの発動
    private void RequestActivateConditionAction(ConditionAction id, BattleData fromBattleData, Vector3? damagePosition, float param, float lifetime )
    {
        // 同じものがあれば破棄
        deactiveRequestList.RemoveAll((obj) => obj == id);
        // A newer request for the same id replaces the queued one, so within one frame only the
        // last parameter, lifetime, source and position are used; a queued deactivation of that id
        // is cancelled as well.
        activeRequestList.RemoveAll((obj) => { return obj.id == id; });
        activeRequestList.Add(new ActiveRequestData(id, fromBattleData, damagePosition, param, lifetime));
    }

    // 有効化リクエストの反映
    private void ReflectActiveRequest()
    {
        // Each queued request is applied in the order it was queued, then the queue is emptied.
        if (activeRequestList.Count == 0)
        {
            return;
        }

        // 有効化
        foreach (var request in activeRequestList)
        {
            this.ActivateConditionAction(request);
        }

        // リストを空に
        activeRequestList.Clear();
    }

    // コンディションの有効化
    private void ActivateConditionAction( ActiveRequestData request )
    {
        // 取得
        ConditionBase useObj = this.GetInstance(request.id);

        // インスタンスが無いのならここで終了
        if (useObj == null)
            return;

        // An already active instance only receives the new parameter; the lifetime, source and
        // damage position of this request are not passed to it.
        if (useObj.IsActive())
        {
            // 有効化中なら値の対応
            useObj.UpdateParam(request.param);

            // Update発行
            if (UpdateEvent != null)
                UpdateEvent(request.id, useObj);
        }
        else
        {
            // 有効化に成功したなら、発火処理

            // 有効化処理が成功しなければ終了
            if (useObj.Activate(request.lifetime, request.fromBattleData, request.damagePosition, request.param) == false)
                return;

            // Reached only when Activate returned true; a failed activation fires no event and
            // skips the switchable-effect check.
            if (ActivateEvent != null)
                ActivateEvent(request.id, useObj);
        }

        // 切り替えできるのであれば、開始設定
        this.UpdateCheckSwitchableEffect(request.id, useObj);
    }

    // コンディションの不活性化
    public void Deactivate( ConditionAction id )
    {
        // WARNING:有効化されるものであれば、キャンセルさせる
        this.activeRequestList.RemoveAll((obj) => { return obj.id == id; });

        // 重複要求は破棄
        this.deactiveRequestList.RemoveAll((obj) => obj == id);

        // 停止命令
        this.deactiveRequestList.Add(id);
    }

    // 不活性化リクエストの反映
    private void ReflectDeactiveRequest()
    {
        // Applies the queued deactivations in order, then empties the queue.
        if (this.deactiveRequestList.Count == 0)
        {
            return;
        }

        // 不活性化
        foreach (var action in this.deactiveRequestList)
        {
            this.DeactivateConditionAction(action);
        }

        // リストを空に
        this.deactiveRequestList.Clear();
    }

    // コンディションの停止処理
    private void DeactivateConditionAction(ConditionAction id)
    {
        ConditionBase val;
        // Only stored, active instances are stopped; unknown or already inactive ids are ignored
        // and no instance is created for them.
        if (conditions.TryGetValue(id, out val) && val.IsActive())
        {
            val.Deactivate();
            // Lets the switchable-effect timer restart so the cycle can move off or drop this
            // condition.
            this.UpdateCheckSwitchableEffect(id, val);
        }
    }

    //! 全てのコンディションを消す
    public void DeactivateAll()
    {
        // Activeのコンディションを消していく
        foreach (var condPair in conditions)
        {
            // Calls DeactivateConditionAction directly instead of queuing, so every active
            // condition stops at once; activation requests already queued still apply on the next
            // Update.
            this.DeactivateConditionAction(condPair.Key);
        }
        this.ClearSwitchableEffect();
    }

    // 有効化しているインスタンスを取得
    public ConditionBase GetActiveInstance( ConditionAction id ) {

        // Never creates an instance, unlike GetInstance; returns null for ids never activated or
        // currently inactive.
        ConditionBase val;
        if ( conditions.TryGetValue(id, out val) == false ) {
            // インスタンスが無い
            return null;
        }

        if (val.IsActive() == false)
        {
            return null;
        }

      
        return val;
    }

    // インスタンスの取得
    private ConditionBase GetInstance(ConditionAction id)
    {
        // On a miss, MakeInstance builds and stores the instance; ids it returns null for are not
        // stored, so each later request for them goes through MakeInstance again.
        ConditionBase val;
        if (conditions.TryGetValue(id, out val))
        {
            return val;
        }

        // インスタンスを作る
        val = this.MakeInstance(id);
        return val;
    }

    // インスタンスを作る
    private ConditionBase MakeInstance( ConditionAction id )
    {
        ConditionBase obj = null;
        switch (id)
        {
            // These ids get no instance: null is returned without a warning and nothing is stored.
            case ConditionAction.CONDITION_LOOP_INSTANCE:
            case ConditionAction.GIGA_DRIVE_TELL:
            case ConditionAction.EFF_ADVENT_ORACLE_ARMOR:
            case ConditionAction.EFF_ADVENT_ORACLE_ARMOR_HIT_TELL:
            case ConditionAction.SHADOW_ORACLE_COPY_EFFECT:
                // ダミーは無視
                return null;
            case ConditionAction.CORE_EVENT_DAMAGE_FAINT:                   // ひるみ
            case ConditionAction.CORE_EVENT_DAMAGE_ICE_FAINT:               // ひるみ（氷）
            case ConditionAction.CORE_EVENT_DAMAGE_ELEC_FAINT:              // ひるみ（雷）
            case ConditionAction.CORE_EVENT_DAMAGE_WEAKFAINT:
            case ConditionAction.CORE_EVENT_DAMAGE_FAINT_ANIMATION:
            case ConditionAction.CORE_EVENT_FAINT_TABLE_EDIT:
                // The id is passed in, so each of these six ids gets its own separate Faint
                // instance.
                obj = new Faint(this, battleData, id);
                break;
            case ConditionAction.CORE_EVENT_DAMAGE_SLEEP:                   // 睡眠
                obj = new Sleep(this, battleData); 
                break;
            case ConditionAction.CORE_EVENT_DAMAGE_FREEAZE:                 // 凍結
                obj = new Freeaze(this, battleData); 
                break;
            case ConditionAction.CORE_EVENT_DAMAGE_FEAR:                    // 恐怖
                obj = new Fear(this, battleData); 
                break;
            case ConditionAction.CORE_EVENT_DAMAGE_KNOCKBACK:               // ノックバック
                obj = new Knockback( battleData);                           
                break;

            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF:                  // 吹っ飛ばし
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_FIRE:             // 吹っ飛ばし(炎)          
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_ELEC:             // 吹っ飛ばし(雷)          
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_THRUST:           // 吹っ飛ばし(衝撃)        
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_ICE:              // 吹っ飛ばし(氷)          
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_RUSH:             // 吹っ飛ばし(猛撃)        
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_EXPLOSION:        // 吹っ飛ばし(爆発)        
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_SLASH:            // 吹っ飛ばし(斬撃)        
            case ConditionAction.CORE_EVENT_DAMAGE_BLOWOFF_DARK:             // 吹っ飛ばし(闇)
                obj = new BlowOff(battleData, id);
                break;

            case ConditionAction.SUPER_ARMOR:
            case ConditionAction.EXCEED_SUPERARMOR:
                obj = new SuperArmor(battleData, id);
                break;

            case ConditionAction.BODYTYPE_PASSIVE:
                obj = new CantHit(battleData);
                break;

            case ConditionAction.BODYTYPE_ACTIVE:
                obj = new CantTouch(battleData);
                break;

            case ConditionAction.CONDITION_CHARACTER_THROUGH:
                obj = new ConditionCharacterThrough(battleData);
                break;

            case ConditionAction.VANISH:
                obj = new Vanish(battleData);
                break;

            case ConditionAction.CORE_EVENT_DAMAGE_KNOCKBACK_FAINT:         // ノックバックひるみ
                // Each knockback-faint id is paired with the plain faint id of the same element.
                obj = new KnockbackFaint(battleData, id, ConditionAction.CORE_EVENT_DAMAGE_FAINT);
                break;

            case ConditionAction.CORE_EVENT_DAMAGE_ICE_KNOCKBACK_FAINT:     // ノックバックひるみ（氷）
                obj = new KnockbackFaint(battleData, id, ConditionAction.CORE_EVENT_DAMAGE_ICE_FAINT);
                break;

            case ConditionAction.CORE_EVENT_DAMAGE_ELEC_KNOCKBACK_FAINT:    // ノックバックひるみ（雷）
                obj = new KnockbackFaint(battleData, id, ConditionAction.CORE_EVENT_DAMAGE_ELEC_FAINT);
                break;

            case ConditionAction.CORE_EVENT_MISS:                           // 暗闇
                obj = new Blind(battleData);
                break;

            case ConditionAction.BANND_USE_TEKE:                            // 沈黙
                obj = new Silence(battleData);
                break;

            case ConditionAction.CORE_EVENT_CONFUSION:                      // 混乱
                obj = new Confusion(battleData);
                break;

            case ConditionAction.CONDITION_GRAVITATION:                     // 引力
                obj = new Gravitate(battleData);
                break;

            case ConditionAction.CORE_EVENT_DAMAGE_STONE:                   // 石化
                obj = new Stone(this, battleData); 
                break;

            case ConditionAction.GIGADRIVE_SENTENSE_ACCEPTED:               // 死の宣告
                obj = new SentenceOfDeath(battleData);
                break;
            case ConditionAction.BREAK_STACK:
                obj = new BreakStack(battleData);
                break;

            case ConditionAction.RAGE_STACK:
                obj = new RageStack(battleData);
                break;

            case ConditionAction.GIGADRIVE_COOLTIME_REDUCE:
                // ギガドライブのクールタイム高速化
                obj = new ShorteningCoolTime(battleData);
                break;

            case ConditionAction.EX_PLUSDRIVE_PUNCH_EXTERNALFORCE:
            case ConditionAction.EX_PLUSDRIVE_SHOOT_EXTERNALFORCE:
                obj = new Griffon.Condition.ExternalForce(battleData, id);
                break;

            case ConditionAction.POT_LIMIT:
            case ConditionAction.POT_HPUP:
            case ConditionAction.POT_DEFUP:
            case ConditionAction.POT_DEF_2UP:
            case ConditionAction.POT_HP_2UP:
            case ConditionAction.POT_EX_1UP:
            case ConditionAction.POT_DEF_UP:
            case ConditionAction.POT_FAINT_UP:
            case ConditionAction.POT_EVASI_UP:
            case ConditionAction.POT_ELEMENTRES_UP:
            case ConditionAction.POT_ELEMENTDAMAGE_UP:
            case ConditionAction.POT_ELEMENTBUFF:
            case ConditionAction.POT_ELEMENTDEBUFF:
            case ConditionAction.POT_EXDROP_UP:
            case ConditionAction.POT_ITEMDROP_UP:
            case ConditionAction.POT_EX_CANCEL:
            case ConditionAction.POT_DRIVEITEM_USE:
            case ConditionAction.POT_SEALITEM_USE:
            case ConditionAction.POT_CONSUME_CUT:
            case ConditionAction.POT_TELEPO_UP:
            case ConditionAction.POT_MANA_UP:
            case ConditionAction.POT_MAGICELEMENT_UP:
            case ConditionAction.POT_MAGICDAMAGE_UP:
            case ConditionAction.POT_MAGICRESIST_UP:
            case ConditionAction.POT_MAGIC_CANCEL:
            case ConditionAction.POT_MAGIC_TIME:
            case ConditionAction.POT_FEVER_UP:
            case ConditionAction.POT_FEVER_BGM:
            case ConditionAction.POT_FEVERBONUS_UP:
            case ConditionAction.POT_ELEMENTRESIST_UP:
            case ConditionAction.POT_ELEMENTRESIST_DOWN:
            case ConditionAction.POT_ENDINGSTOP:
            case ConditionAction.POT_ENDINGSLOW:
            case ConditionAction.POT_DEATH_CANCEL:
            case ConditionAction.INVINCIBLE:
            case ConditionAction.BANND_SPATHA_SUPERARMOR_MASTER:
            case ConditionAction.BANND_SUPER_GENERALCOMMAND:
            case ConditionAction.BANND_WILD_CRITICALUP:
            case ConditionAction.BANND_HAJIKU_WILD_REGEN:
            case ConditionAction.BANND_ELUCIDARIUS_WINE:
            case ConditionAction.BANND_ANILACE_FAIRUP_DAMAGE_UP:
            case ConditionAction.BANND_ANILACE_USE_ITEM_DAMAGE_UP:
            case ConditionAction.BANND_ANILACE_USEARTS_DAMAGE_UP:
            case ConditionAction.BANND_ANILACE_FAIRY_MASTER:
            case ConditionAction.BANND_BASHER_SUPERARMOR_COUNTAIATAC:
            case ConditionAction.BANND_BASHER_SUPERARMOR_COUNTAIATAC_EFFECT:
            case ConditionAction.BANND_CORE_INSTANT_EX_BLOCK:
            case ConditionAction.BANND_WHIRLWIND_FLOATDAMAGE:
            case ConditionAction.BANND_WHIRLWIND_FLOATUP:
            case ConditionAction.BANND_AQUA_BLOCK:
            case ConditionAction.BANND_ZONDE_ELEMENT_BLOCK:
            case ConditionAction.BANND_ZONDE_CHARGE_RESIST:
            case ConditionAction.BANND_AQUA_ASH:
            case ConditionAction.BANND_BEAT_AQUA_LEADER_BUFF:
            case ConditionAction.BANND_BEAT_AQUA:
            case ConditionAction.BANND_SLIDE:
            case ConditionAction.BANND_GLIDE:
            case ConditionAction.BANND_TALISMAN:
                // All these ids share the EffectOnly class but still get one instance per id.
                obj = new EffectOnly(battleData, id);
                break;

        }


        if (obj == null)
        {
            // Reached for any id with no case above, so it logs and nothing is stored.
            Logger.Warning(id.ToString() + " is non condition");
            return null;
        }
        // 破棄された時に通知させる
        obj.DeactivateEvent += (cond) =>
        {
            // The handler captures id, so the outer event reports the dictionary key rather than
            // the instance.
            if (DeactivateEvent != null)
                DeactivateEvent(id);
        };

        // 辞書型に登録し再利用する用に
        this.conditions.Add(id, obj);
        // Stored before returning, so GetInstance finds it next time and the same object is reused
        // for later activations.
        return obj;
    }

    #region 状態遷移

    /// <summary>
    /// True only while StateCtrl exists and its active state is ADVENT.
    /// </summary>
    bool IsActiveAdvent()
    {
        return battleData.StateCtrl != null && battleData.StateCtrl.GetActiveState() == Griffon.ObjectState.OBJECT_STATE.ADVENT;
    }

    #endregion

    #region 切り替えできるエフェクトのコントロール
    /// <summary>
    /// Puts the current switchable effect to dormancy, forgets the chosen condition and stops the
    /// timer.
    /// </summary>
    private void ClearSwitchableEffect()
    {
        if (activeSwitchableEffect != null)
        {
            activeSwitchableEffect.OnDormancy();
            activeSwitchableEffect = null;
        }

        nowCondition = null;
        effectSwitchTime = float.MaxValue;
    }

    /// <summary>
    /// Acts only for conditions with a nonzero switchableEffectID. If a cycle is running and a
    /// different condition is currently shown, the timer is left alone and the cycle reaches this
    /// one later; if this condition is the one shown and is still active with the same effect id,
    /// nothing changes. In every other case the timer is set to zero.
    /// </summary>
    private void UpdateCheckSwitchableEffect(ConditionAction id, ConditionBase cond)
    {
        if (cond.switchableEffectID != 0)
        {
            // 更新
            if (nowCondition != null && effectSwitchTime != float.MaxValue)
            {
                if (nowCondition.Value != id)
                {
                    return;
                }

                // アクティブだったら抜ける
                if (cond.IsActive() && nowPlayingEffectID == cond.switchableEffectID)
                {
                    return;
                }
            }

            effectSwitchTime = 0;
        }
    }

    /// <summary>
    /// With the timer at zero, the next Update subtracts about one frame, for example 0.016, giving
    /// -0.016, so SwitchEffect runs; success schedules the next switch after swtchPitch seconds,
    /// and failure stops the timer.
    /// </summary>
    private void UpdateEffectSwithchTimer()
    {
        if (effectSwitchTime == float.MaxValue)
            return;

        effectSwitchTime -= Time.smoothDeltaTime;

        if (effectSwitchTime < 0)
        {
            if (this.SwitchEffect())
                effectSwitchTime = swtchPitch;
            else
                effectSwitchTime = float.MaxValue;
        }
    }

    /// <summary>
    /// The flag reflects either immobilized or stationary, from conditions or from the object
    /// state.
    /// </summary>
    private void UpdateImmobilizedFlag()
    {
        bool val = this.IsImmobilized() || this.IsStationary();
        if (beforeImmobilizedFlag != val)
        {
            if (val)
                battleData.ImmobilizedFlag.On(1);
            else
                battleData.ImmobilizedFlag.Off(1);
        }
        beforeImmobilizedFlag = val;
    }

    /// <summary>
    /// Round robin over the dictionary in enumeration order: before reaching nowCondition, the
    /// first active switchable condition is kept as a wrap-around fallback; after it, the first
    /// active switchable condition wins at once. If nowCondition is null or not found, the first
    /// active one is chosen. Example: A active with effect 10, B shown, C active with effect 20
    /// picks C; with C shown, nothing follows it, so A wins and the cycle wraps.
    /// </summary>
    private bool SwitchEffect() 
    {
        int addEffectNo = 0;
        bool isCurrentChecked = false;
        ConditionAction? nextCondition = null;
        foreach (var item in conditions)
        {
            var cond = item.Value;

            if (isCurrentChecked == false)
            {
                // 前回選ばれた奴をチェック
                if (item.Key == nowCondition)
                {
                    // 次から本格的に探す
                    isCurrentChecked = true;

                    // ターゲットがもういないのなら
                    if (cond.IsActive() == false)
                    {
                        // The shown condition has ended; if no other candidate is found, the
                        // fallback branch below puts its effect to dormancy.
                        nowCondition = null;
                    }
                }
                else
                {
                    // フリッカー防止の為に、まだ選ばれていないものを優先する
                    if (addEffectNo == 0 &&  cond.IsActive() && cond.switchableEffectID != 0)
                    {
                        addEffectNo = cond.switchableEffectID;
                        nextCondition = item.Key;
                    }
                }
            }
            else
            {
                // 全力でさがせーーー
                if (cond.IsActive() && cond.switchableEffectID != 0)
                {
                    addEffectNo = cond.switchableEffectID;
                    nextCondition = item.Key;
                    break;
                }
            }
        }

        // エフェクトの再生
        if (nextCondition != null)
        {
            // The old effect goes dormant right away, but activeSwitchableEffect keeps pointing at
            // it until the load notification hands over the new controller.
            nowPlayingEffectID = addEffectNo;

            if (activeSwitchableEffect != null)
            {
                activeSwitchableEffect.OnDormancy();
            }
            nowCondition = nextCondition;

            EffectLoadNotification notification = new EffectLoadNotification(battleData.effectOwner);
            notification.OnResultController = (obj) =>
                {
                    activeSwitchableEffect = obj;
                };
            this.effectRoot.CreateTransformEffectToController(addEffectNo, true, this.gameObject, notification );
            return true;
        }
        else
        {
            if (activeSwitchableEffect != null)
            {
                // nextCondition is null in this branch, so the effect is shut down only when the
                // shown condition has ended; if it is still active and is the only candidate, its
                // effect keeps playing and false stops the timer.
                if (nowCondition == null && nextCondition == null)
                {
                    activeSwitchableEffect.OnDormancy();
                    activeSwitchableEffect = null;
                }
            }
            return false;
        }
    }

    #endregion

    #region コンディション発行
    /// <summary>
    /// Holds the arguments of one Activate call until ReflectActiveRequest applies them on the next
    /// Update.
    /// </summary>
    class ActiveRequestData
    {
        public ConditionAction id;
        public BattleData fromBattleData;
        public Vector3? damagePosition;
        public float param;
        public float lifetime;

        public ActiveRequestData( ConditionAction _id, BattleData _fromBattleData, Vector3? _damagePosition,float _param, float _lifetime ) 
        {
            this.id = _id;
            this.fromBattleData = _fromBattleData;
            this.damagePosition = _damagePosition;
            this.param = _param;
            this.lifetime = _lifetime;
        }
    }
    #endregion
}
