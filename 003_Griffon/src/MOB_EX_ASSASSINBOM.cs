/*
 * Drives a summoned bomb through states that advance each time its active action ends. After
 * appearing, it starts SLOT_01 and sets up a capsule collider. While moving, it waits for a stop
 * request, then starts SLOT_02 and finally self-destructs through OnBombing once SP_ATK is no
 * longer active. A stop is requested by NeedToFireSkillAfterAppear at setup, by RequestFireSkill,
 * by contact with any object other than itself or its summoner, or by 0.3 s without x movement.
 * Update then stops the running action while moving.
 */
using UnityEngine;

public class MOB_EX_ASSASSINBOM : AIPlayerSummonBase
{
    enum ExAssassinBombAIState
    {
        // 出現終了待機
        FINISH_APPEAR,

        // 移動中
        MOVING,

        // 移動終了待機
        WAITING,

        // 爆発
        EXPLODE,
    }

    public override int LimitPersonalPossessionCount
    {
        get { return 1; }
    }

    private const float MoveCheckWaitTime = 0.3f;

    private ExAssassinBombAIState m_curAIState;
    private AttackCollisionComponent moveHitCollision;
    /// <summary>
    /// Single stop flag shared by every stop source. It is read through IsMoveStoped and not
    /// cleared in this class.
    /// </summary>
    private bool requestMoveStop = false;
    /// <summary>
    /// Seconds since x last changed while moving. Reaching MoveCheckWaitTime requests a stop.
    /// </summary>
    private float mcWaitTime;
    private Vector3 lastPosition = Vector3.zero;

    protected override void SummonInitialize()
    {
        base.SummonInitialize();

        GameObject moveHitObject = new GameObject("moveHitObject");
        Transform mt = moveHitObject.transform;
        mt.parent = transform;
        mt.localPosition = Vector3.zero;
        mt.localScale = Vector3.one;
        mt.localRotation = Quaternion.identity;
        moveHitCollision = AttackCollisionComponent.AttachAttackCapsuleCollision(moveHitObject);

        ChoiceTargetFunction = IsNearestPlayer;
        lastPosition = transform.position;
        // If a stop is wanted right after appearing, FINISH_APPEAR skips SLOT_01 and the collider
        // setup.
        requestMoveStop = NeedToFireSkillAfterAppear(this);
    }

    protected override void OnActiveActionEnd()
    {
        switch (m_curAIState)
        {
            case ExAssassinBombAIState.FINISH_APPEAR:
                if (!requestMoveStop)
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                    SetupEnemyCensor();
                    mcWaitTime = 0.0f;
                }
                m_curAIState = ExAssassinBombAIState.MOVING;
                break;
            case ExAssassinBombAIState.MOVING:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                m_curAIState = ExAssassinBombAIState.EXPLODE;
                break;
            case ExAssassinBombAIState.EXPLODE:
                // While SP_ATK is still active, the bomb waits for it to end and stays in EXPLODE,
                // so this case runs again and bombs afterwards.
                if (battleData.StateCtrl.GetActiveState() == Griffon.ObjectState.OBJECT_STATE.SP_ATK)
                {
                    // 現在のモーションを表示させておいて移動開始
                    SetActiveAction(new AIWaitStateEnd(Griffon.ObjectState.OBJECT_STATE.SP_ATK));
                }
                else
                {
                    // 自爆
                    OnBombing(battleData.ObjectID);
                }
                break;
            default:
                // Any other state, including WAITING, logs an error and self-destructs.
                Logger.Error("Ex Assassin Bomb AI: something wrong");
                OnBombing(battleData.ObjectID);
                break;
        }
    }

    protected override void Update()
    {
        base.Update();
        CheckObjectMoving();
        UpdateTargetHit();

        // 移動中にスキル発動を検知すると、移動アニメーションが終了するまで移動スキル発動を抑止する
        if (requestMoveStop && m_curAIState == ExAssassinBombAIState.MOVING)
        {
            // Runs every frame while the flag is set and the state is MOVING.
            StopActiveAction();
        }
    }

    public override void RequestFireSkill()
    {
        // Ignored once a stop is already requested.
        if (IsMoveStoped)
        {
            // 移動ストップしてるのでこのフレームは無視
            return;
        }
        // 特定のスキル発動検知した場合、移動中だったら止める
        requestMoveStop = true;
    }

    private void SetupEnemyCensor()
    {
        Vector3 center = Vector3.zero;
        center.y = battleData.Height * 0.5f;

        // Capsule centred at half the unit's height, with 1.1 and 2 as its size arguments.
        moveHitCollision.SetupCapsule(center, 1.1f, 2f);
    }

    private void UpdateTargetHit()
    {
        if (IsMoveStoped)
        {
            return;
        }
        foreach (var target in moveHitCollision.EnterObjects)
        {
            if (target == null)
            {
                continue;
            }

            // Skips the summoner and the bomb itself. The first other object entered requests a
            // stop and clears the collider's contacts.
            var targetData = target.MasterBattleData;
            if (parentBattleData.ObjectID == targetData.ObjectID ||
                battleData.ObjectID == targetData.ObjectID)
            {
                continue;
            }

            requestMoveStop = true;
            moveHitCollision.Clear();
            return;
        }
    }

    private void CheckObjectMoving()
    {
        if (IsMoveStoped || m_curAIState != ExAssassinBombAIState.MOVING)
        {
            return;
        }

        mcWaitTime += Time.deltaTime;
        Vector3 position = transform.position;
        float pos_x = position.x;
        // Only x movement counts, and a change above float.Epsilon resets the timer. Example: at
        // 60 fps (about 0.0167 s per frame), 18 still frames reach 0.3 s.
        if (Mathf.Abs(lastPosition.x - pos_x) > float.Epsilon)
        {
            mcWaitTime = 0;
        }
        lastPosition = position;

        if (mcWaitTime >= MoveCheckWaitTime)
        {
            requestMoveStop = true;
        }
    }

    private bool IsMoveStoped
    {
        get { return requestMoveStop; }
    }
}
