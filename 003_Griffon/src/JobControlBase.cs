/*
 * Turns player input into movement and attack requests for one character and is the shared base of
 * the job-specific controls. OnStart looks up the character's battle data and state controller and
 * subscribes to the input singleton, and Dispose undoes both. Input callbacks set bits in
 * m_attacked as buttons change. Subclasses read them each frame through the push, press and
 * release helpers, then call SaveInput, which makes this frame's buttons the baseline for the next
 * frame. Movement goes straight to the state controller, scaled by an acceleration rate that
 * restarts after a pause or a turn.
 */
using UnityEngine;
using System;
using GriffonData;
using Game.UserInput;
using Game.Manager;
using Game.Action;
using Solleren.Griffon.Network;
using Griffon;

public abstract class JobControlBase : System.IDisposable
{
    protected PlayerBattleData battleData { get; set; }

    /// <summary>
    /// Seconds left in which a new move input still counts as continuing the previous movement.
    /// Every non-zero move refills it to MoveResetLimit, and OnUpdate drains it.
    /// </summary>
    private float m_MoveResetLimit;
    private const float MoveResetLimit = 0.2f;

    /*保持しているボタン情報*/
    protected ACTION_BUTTON m_attacked;
    protected ACTION_BUTTON m_lastAttacked;

    private AccelerateMoveSpeed AccelSpeed = new AccelerateMoveSpeed();
    private TurnChecker TurnCheck = new TurnChecker();
    protected Vector3 m_moveVector = Vector3.zero;
    protected ObjectStateController m_stateCtrl;

    public virtual void SetPlayerData(Solleren.Griffon.Network.CharacterInfo playerData) { }

    public virtual void OnStart( GameObject gameObject )
    {
        battleData = gameObject.GetComponent<PlayerBattleData>();
        m_stateCtrl = gameObject.GetComponent<ObjectStateController>();
        RegistrationInput();

        // Without a PlayerBattleData component the vanish event is not subscribed, so
        // OnVanishTwoStepObject never runs for this character.
        if ( battleData != null )
        {
            battleData.OnVanishTwoStepObject += OnVanishTwoStepObject;
        }
    }

    public virtual void Dispose()
    {
        if ( battleData != null )
        {
            battleData.OnVanishTwoStepObject -= OnVanishTwoStepObject;
        }
        // Handlers are removed from the same singleton they were added to in OnStart. Skipping
        // Dispose leaves that singleton calling into this object.
        DeregistrationInput();
    }

    public virtual void OnUpdate( GameObject gameObject )
    {
        if ( m_MoveResetLimit > 0f )
        {
            m_MoveResetLimit -= Time.deltaTime;
            if ( m_MoveResetLimit <= 0f )
            {
                // Clamping to exactly zero lets OnMoved test m_MoveResetLimit == 0f to detect that
                // more than 0.2 s passed since the last movement.
                m_MoveResetLimit = 0f;
            }
        }
        AccelSpeed.OnUpdate();
    }

    // 移動情報受理
    private void OnMoved( Vector2 vec )
    {
        // While the Stop condition is active the move is ignored entirely, so the state controller
        // keeps its last MoveVector.
        if (battleData != null && battleData.ConditionCtrl.IsActive(ConditionAction.Stop)) return;
        // The stick vector is negated before it is mapped to x and z. For example, (0.5, 1)
        // becomes the ground direction (-0.5, 0, -1) before normalisation.
        vec *= -1;

        m_moveVector.Set( vec.x, 0f, vec.y );
        m_moveVector.Normalize();

        var isMove = m_moveVector.sqrMagnitude > 0.00001f;
        if ( isMove )
        {
            TurnCheck.RecordAngle( m_moveVector );
            // Acceleration restarts when movement resumes after the timer ran out or when
            // TurnChecker reports a turn. Otherwise the current speed rate carries on.
            if ( m_MoveResetLimit == 0f || TurnCheck.IsTurnd() )
            {
                AccelSpeed.Restart();
            }
            m_MoveResetLimit = MoveResetLimit;
        }
        // A zero vector stays zero here, so releasing the stick sends zero movement without
        // touching the timer or the acceleration.
        m_moveVector *= AccelSpeed.NowSpeedRate();

        m_stateCtrl.MoveVector = m_moveVector;
    }

    private void RegistrationInput()
    {
        InputControl inputControl = InputControl.GetInstance();
        inputControl.Moved += OnMoved;
        inputControl.Attacked += OnNormalAttacked;
        inputControl.Skilled += OnSkillAttacked;
        inputControl.SetAutoBattle += OnSetAutoBattle;
    }

    private void DeregistrationInput()
    {
        InputControl inputControl = InputControl.GetInstance();
        inputControl.Moved -= OnMoved;
        inputControl.Attacked -= OnNormalAttacked;
        inputControl.Skilled -= OnSkillAttacked;
        inputControl.SetAutoBattle -= OnSetAutoBattle;
    }

    // ノーマル攻撃操作受理
    private void OnNormalAttacked( bool on )
    {
        // Each button is one bit, so holding NORMAL and a skill at once keeps both bits set.
        if ( on ) m_attacked |= ACTION_BUTTON.NORMAL;
        else m_attacked &= ~ACTION_BUTTON.NORMAL;
    }

    // スキル攻撃操作受理
    private void OnSkillAttacked( bool on, ACTION_BUTTON button )
    {
        if ( on ) m_attacked |= button;
        else m_attacked &= ~button;
    }

    private void OnSetAutoBattle( bool enabled )
    { 
        if( battleData == null )
        {
            return;
        }

        // The AI component is created on first use only and is chosen by job category, with the
        // warrior AI as the fallback. Later toggles reuse it and only flip enabled.
        AIBase ai = battleData.gameObject.GetComponent<AIBase>();
        if( null == ai )
        {
            GameObject gameObject = battleData.gameObject;
            switch(battleData.JobCategory)
            {
                case JOB_CATEGORY.WARRIOR_CATEGORY:
                    ai = gameObject.AddComponent<AutoBattleWarrior>();
                    break;
                case JOB_CATEGORY.MAGICIAN_CATEGORY:
                    ai = gameObject.AddComponent<AutoBattleMagician>();
                    break;
                case JOB_CATEGORY.FIGHTER_CATEGORY:
                    ai = gameObject.AddComponent<AutoBattleFighter>();
                    break;
                default:
                    ai = gameObject.AddComponent<AutoBattleWarrior>();
                    break;
            }

            battleData.AI = ai;
        }
        
        ManagerBase<CharaManager>.GetInstance().ActivateAutoBattleSelfMarker(enabled);
        ai.enabled = enabled;
        ManagerBase<PathFindingManager>.GetInstance().Activate(enabled);
    }

    // 操作情報クリア
    public void ClearInput()
    {
        m_attacked = ACTION_BUTTON.NONE;
        m_moveVector = Vector3.zero;
        if( m_stateCtrl != null ) { m_stateCtrl.MoveVector = m_moveVector; }
    }

    // 操作情報バッファ
    public void SaveInput()
    {
        // The current buttons become the baseline that GetPushButton and GetReleaseButton compare
        // against, and m_attacked is cleared. Subclasses call this once per frame after reading
        // the buttons.
        m_lastAttacked = m_attacked;
        m_attacked = ACTION_BUTTON.NONE;
    }

    protected void FireSkill()
    {
        //押されている組み合わせに応じてスキルスロットを配置
        PLAYER_SKILL_SLOT slot = PLAYER_SKILL_SLOT.SKILL_SLOT1;
        // Only the first set bit in the order SKILL2, SKILL3, SKILL4 is used. Any other pressed
        // skill bit falls back to slot 1.
        if ( ( m_attacked & ACTION_BUTTON.SKILL2 ) != 0 ) { slot = PLAYER_SKILL_SLOT.SKILL_SLOT2; }
        else if ( ( m_attacked & ACTION_BUTTON.SKILL3 ) != 0 ) { slot = PLAYER_SKILL_SLOT.SKILL_SLOT3; }
        else if ( ( m_attacked & ACTION_BUTTON.SKILL4 ) != 0 ) { slot = PLAYER_SKILL_SLOT.SKILL_SLOT4; }

        uint skillSlot = (uint)slot;
        BattleSkillParam skillParam = battleData.GetSkill(skillSlot);
        // The skill is refused only when both the normal and the EX form are unusable.
        if ( skillParam.IsUnusable() && skillParam.IsExUnusable() ){
            return;
        }

        SKILL_DATA skillData = skillParam.GetActiveSkillData();
        // A deploy skill works in two presses: the first places an object through the SP_ATK state
        // and the next detonates it. No OnUseSkill call happens on this path.
        if ( skillData.skillType == SKILL_TYPE.DEPLOY )
        {
            //設置スキルの場合
            if ( !battleData.IsExistSkillSlotObjectFromSlot( skillSlot ) )
            {
                //設置物がなかったら発動
                m_stateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.SP_ATK, new Griffon.ObjectState.SkillExtend(skillData));
            }
            else
            {
                //設置物があったら起爆の処理へ移動
                battleData.FireSkillSlotObjectFromSlot( skillSlot );
            }
        }
        else
        {
            //連続スキルの場合
            //複数スキルのキーに SkillTableHelper.IdForServerを使うのは
            //PvPのスキルアクションは、UserID・SkillTableIDからキーを作成しているため。
            //一応スキルに対しての値のため、SkillTableHelper.IdForServerを利用しています。

            // 派生スキル
            SKILL_ACTION_DATA actionData = battleData.MultipleSkillCtrl.PopSkillAction( SkillTableHelper.IdForServer(skillData) );
            // A queued derived action is played without calling OnUseSkill. Only a fresh start of
            // the skill calls it.
            if( actionData != null )
            {
                m_stateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.SP_ATK, new Griffon.ObjectState.SkillExtend(skillData, actionData));
            }
            else
            {
                skillParam.OnUseSkill();

                //通常スキル
                m_stateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.SP_ATK, new Griffon.ObjectState.SkillExtend(skillData));
            }
        }
    }
    
    //今押されたボタンを取得
    public ACTION_BUTTON GetPushButton()
    {
        // Returns bits set now that were clear at the last SaveInput. For example, current
        // NORMAL|SKILL2 with last NORMAL gives SKILL2.
        return m_attacked & ~m_lastAttacked;
    }

    //今押されてるボタンを取得
    public ACTION_BUTTON GetPressButton()
    {
        return m_attacked;
    }

    public ACTION_BUTTON GetReleaseButton()
    {
        // Returns bits that were set at the last SaveInput and are clear now.
        return m_lastAttacked & ~m_attacked;
    }

    //今離されたのがスキルスロットかどうか
    private bool isSkillSlotRelease()
    {
        if ( ( GetReleaseButton() & ACTION_BUTTON.SKILL_MASK ) != 0 ) { return true; }
        return false;
    }

    /// <summary>
    /// スキルスロットが離された時に、押しっぱ状態のスキルスロットであるかを判定する.
    /// </summary>
    protected void UpdatePressedSkillAttackCancel()
    {
        if ( isSkillSlotRelease() == false ) return;
        // Cancellation is requested only while in SP_ATK, on the frame right after a skill bit is
        // released.
        if ( m_stateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.SP_ATK ) return;

        // ステータスを上書きで通常待機状態に戻す.
        //  ※対象外のスキルでもキャンセル要求を行うがキャンセルできないので.
        m_stateCtrl.RequestPressedSkillCancel();
    }

    private void OnVanishTwoStepObject( uint slotIndex )
    {
        // Battle data calls this with a slot index. A slot whose skill is null is skipped.
        BattleSkillParam param = battleData.GetSkill(slotIndex);
        if( param != null )
        {
            param.OnUseSkill();
        }
    }
}
