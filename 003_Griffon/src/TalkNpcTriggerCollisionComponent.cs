/*
 * Drives a talk NPC. When the local player comes within range, both characters turn to face each
 * other. The NPC's task list from its table entry then runs (dramas and a login bonus), and both
 * characters return to idle. The static isPlaying flag is shared by every instance, so at most one
 * conversation runs at a time. isThisPlaying writes through to it, and _OnEndDrama releases it at
 * the end. Between conversations, a coroutine plays random "break" motions on the NPC. Start needs
 * a TalkNpcBattleData on the same GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Griffon;
using Griffon.ObjectState;
using Griffon.Models;
using GriffonData;
using Game.Manager;

public class TalkNpcTriggerCollisionComponent : MonoBehaviour
{
    /// <summary>
    /// Raised as soon as a conversation coroutine begins, before waiting for the player to go idle.
    /// </summary>
    public event System.Action OnStartDrama = null;
    public event System.Action OnEndDrama = null;

    /// <summary>
    /// Shared across all NPCs. It is written only by the isThisPlaying setter and InitPlayingFlag.
    /// </summary>
    public static bool isPlaying { get; private set; }

    private TalkNpcBattleData   talkNpcBattleData   = null;
    private TalkNpcTableData    TalkNpcTableData    = null;
    private bool                _isThisPlaying      = false;
    /// <summary>
    /// Tracks whether the player was in range last frame, so a conversation is attempted once per
    /// entry into range.
    /// </summary>
    private bool                isAreaEnter         = false;
    
    public bool isThisPlaying
    {
        get { return _isThisPlaying; }
        // Each write also updates the shared static flag.
        private set{ _isThisPlaying = value; isPlaying = _isThisPlaying; }
    }

    public static void InitPlayingFlag()
    {
        isPlaying = false;
    }

    private void Start()
    {
        talkNpcBattleData = gameObject.GetComponent<TalkNpcBattleData>();
        if (talkNpcBattleData == null)
            return;

        // Table entry used by Update and the break-motion loop for the radius, the rest angle and
        // the break timings.
        TalkNpcTableData = TalkNpcTableHelper.GetTalkNpcData( talkNpcBattleData.TalkNpcId );

        StartCoroutine(ChangeBreakMotionProcess());
    }

    private void Update()
    {
        BattleData player = CharaManager.GetInstance().SelfObject;
        if (player == null)
            return;

        // The squared distance is compared with radius directly, so the table value acts as a
        // squared distance: a radius of 9 triggers within 3 units.
        if ( (player.CachedTransform.position - talkNpcBattleData.CachedTransform.position).sqrMagnitude < TalkNpcTableData.radius )
        {
            if (!isAreaEnter)
            {
                // isAreaEnter becomes true even when DramaStart refuses because another NPC is
                // talking. No new attempt happens until the player leaves and re-enters.
                DramaStart(player);
                isAreaEnter = true;
            }
        }
        else
        {
            if ( isAreaEnter )
            {
                // On leaving range, only the NPC turns back to its table angle; the player
                // controller is passed as null. A difference of 0.0001 degrees or less counts as
                // already facing.
                if (Mathf.Abs(TalkNpcTableData.angleY - talkNpcBattleData.CachedTransform.eulerAngles.y) > 0.0001f)
                    StartCoroutine(StartRotate(null, 0, talkNpcBattleData.StateCtrl, TalkNpcTableData.angleY));
            }
            isAreaEnter = false;
        }
    }

    private IEnumerator ChangeBreakMotionProcess()
    {
        float minWait = TalkNpcTableData.breakMinSec;
        float maxWait = TalkNpcTableData.breakMaxSec;
        // When max is not above min, the loop never starts and the NPC plays no break motions.
        if (maxWait - minWait <= 0)
            yield break;

        while (true)
        {
            yield return new WaitForSeconds(minWait);

            // The total wait is minWait plus a random extra of up to max minus min. For example,
            // min 2 and max 5 gives 2 to 5 seconds.
            float breakTime = UnityEngine.Random.Range(0f, maxWait - minWait);
            yield return new WaitForSeconds(breakTime);

            // While this NPC is talking, the cycle restarts with a fresh wait.
            if (isThisPlaying)
            {
                continue;
            }

            talkNpcBattleData.StateCtrl.RequestState(OBJECT_STATE.DRAMA_EMOTION,
                new DramaEmotionExtend(new List<uint>() { (uint)TalkNpcTableData.breakActionID }));

            // Waits one frame so the requested state can take effect before it is polled.
            yield return null;

            if (isThisPlaying)
            {
                continue;
            }

            // Stays here while the break emotion plays, or until a conversation begins.
            while ((talkNpcBattleData.StateCtrl.GetActiveState() ==
                OBJECT_STATE.DRAMA_EMOTION) && !isThisPlaying)
            {
                yield return null;
            }

            if (isThisPlaying)
            {
                continue;
            }

            // Returns to idle only if no conversation took over during the emotion.
            talkNpcBattleData.StateCtrl.RequestState(OBJECT_STATE.IDLE);
        }
    }

    /// <summary>
    /// Wraps an angle into 0 to 360: 370 becomes 10 and -90 becomes 270. Exactly 360 stays 360.
    /// </summary>
    float RoundDegreeAngle(float deg)
    {
        while (deg > 360f)      deg -= 360f;
        while (deg < 0)         deg += 360f;

        return deg;
    }

    private void DramaStart(BattleData player)
    {
        if (player == null)
            return;

        // Refuses while any NPC's conversation holds the shared flag.
        if (isPlaying)
            return;

        // The flag is claimed before anything yields, so another NPC in range in the same frame
        // sees it set.
        isThisPlaying = true;

        // Ends any break emotion the NPC is playing.
        talkNpcBattleData.StateCtrl.RequestStateEnd(OBJECT_STATE.DRAMA_EMOTION);

        StopCoroutine(StartEffectAndDrama(player));
        StartCoroutine(StartEffectAndDrama(player));
    }


    private IEnumerator StartEffectAndDrama(BattleData player)
    {
        if (player == null)
            yield break;

        BattleData playerBattleData = player.gameObject.GetComponent<BattleData>();
        TalkNpcBattleData npcBattleData = talkNpcBattleData;

        ObjectStateController playerStateCtrl = playerBattleData.StateCtrl;
        ObjectStateController npcStateCtrl = npcBattleData.StateCtrl;

        if (OnStartDrama != null)
            OnStartDrama();

        // Waits until the player is idle before turning.
        while (playerStateCtrl.GetActiveState() != OBJECT_STATE.IDLE)
        {
            yield return null;
        }

        float diffX = playerBattleData.CachedTransform.position.x - npcBattleData.CachedTransform.position.x;
        float diffZ = playerBattleData.CachedTransform.position.z - npcBattleData.CachedTransform.position.z;

        // Atan2(dx, dz) gives the yaw from the NPC toward the player, measured from +Z toward +X.
        // For a player one unit along +X, this is 90, so the NPC targets 90 and the player targets
        // 270.
        float angleY = Mathf.Atan2(diffX, diffZ) * Mathf.Rad2Deg;

        float playerTargetAngle = RoundDegreeAngle(angleY + 180.0f);
        float npcTargetAngle = RoundDegreeAngle(angleY);

        yield return StartCoroutine(StartRotate(playerStateCtrl, playerTargetAngle, npcStateCtrl, npcTargetAngle));

        // If the table entry is gone, the conversation stops here before any task runs.
        TalkNpcTableData talkNpcData = TalkNpcTableHelper.GetTalkNpcData(talkNpcBattleData.TalkNpcId);
        if (talkNpcData == null)
            yield break;

        // _OnEndDrama is subscribed here, so it runs when TaskAnalysis raises OnEndDrama after the
        // last task.
        OnEndDrama += _OnEndDrama;

        yield return StartCoroutine(TaskAnalysis());

        yield break;
    }

    /// <summary>
    /// Either controller may be null to turn only one side. Each non-null controller gets its
    /// target angle and a MOVE request. After both report MOVE, the method hands over to
    /// WaitToRotate.
    /// </summary>
    private IEnumerator StartRotate(ObjectStateController playerStateCtrl, float playerTargetAngle,
                                        ObjectStateController npcStateCtrl, float npcTargetAngle)
    {
        if (playerStateCtrl != null)
        {
            playerStateCtrl.SetFreeRotateAngle(playerTargetAngle);
            playerStateCtrl.RequestState(OBJECT_STATE.MOVE);
        }

        if (npcStateCtrl != null)
        {
            npcStateCtrl.SetFreeRotateAngle(npcTargetAngle);
            npcStateCtrl.RequestState(OBJECT_STATE.MOVE);
        }

        while ((playerStateCtrl != null && playerStateCtrl.GetActiveState() != OBJECT_STATE.MOVE))
        {
            yield return null;
        }

        while ((npcStateCtrl != null && npcStateCtrl.GetActiveState() != OBJECT_STATE.MOVE))
        {
            yield return null;
        }

        yield return StartCoroutine(WaitToRotate(playerStateCtrl, npcStateCtrl));
    }

    private IEnumerator WaitToRotate(ObjectStateController playerStateCtrl, ObjectStateController npcStateCtrl)
    {
        const float RotateEndThreshold = 0.0001f;

        // Each frame, every non-null controller whose isEndFreeRotate returns false is sent to
        // IDLE unless already there. The loop ends once all non-null controllers return false, and
        // at once if both are null.
        while (true)
        {
            if (playerStateCtrl != null && !playerStateCtrl.isEndFreeRotate(RotateEndThreshold))
            {
                if (playerStateCtrl.GetActiveState() != OBJECT_STATE.IDLE)
                    playerStateCtrl.RequestState(OBJECT_STATE.IDLE);
            }

            if (npcStateCtrl != null && !npcStateCtrl.isEndFreeRotate(RotateEndThreshold))
            {
                if (npcStateCtrl.GetActiveState() != OBJECT_STATE.IDLE)
                    npcStateCtrl.RequestState(OBJECT_STATE.IDLE);
            }

            if ((playerStateCtrl == null || (playerStateCtrl != null && !playerStateCtrl.isEndFreeRotate(RotateEndThreshold))) &&
                (npcStateCtrl == null || (npcStateCtrl != null && !npcStateCtrl.isEndFreeRotate(RotateEndThreshold))))
            {
                break;
            }

            yield return null;
        }

    }

    /// <summary>
    /// States are reset before the shared flag is cleared, so no new conversation can start while
    /// the characters are still in drama states.
    /// </summary>
    private void _OnEndDrama()
    {
        BattleData player = CharaManager.GetInstance().SelfObject;
        if (player != null)
        {
            player.StateCtrl.RequestStateEnd(OBJECT_STATE.DRAMA_EMOTION);
            player.StateCtrl.RequestState(OBJECT_STATE.IDLE);
        }

        talkNpcBattleData.StateCtrl.RequestStateEnd(OBJECT_STATE.DRAMA_EMOTION);

        talkNpcBattleData.StateCtrl.RequestState(OBJECT_STATE.IDLE);
        isThisPlaying = false;
    }

    private IEnumerator TaskAnalysis()
    {
        // Each opcode is a '$'-separated string whose first token names the task. Names other than
        // PlayDrama and LoginBonus are ignored.
        var opcodes = TalkNpcTableHelper.GetTaskOpcodes(talkNpcBattleData.TalkNpcId);
        foreach (var word in opcodes)
        {
            string[] opcode = word.Split('$');
            if (opcode.Length <= 0)
                continue;
            if (opcode[0].Equals("PlayDrama"))
            {
                // Nested enumerators are stepped by hand, one frame per MoveNext. Whatever they
                // yield, such as a wait object, is discarded rather than passed to Unity.
                var code = PlayDramaCoroutine(opcode);
                while (code.MoveNext())
                    yield return null;
            }
            else if(opcode[0].Equals("LoginBonus"))
            {
                var code = LoginBonusCoroutine(opcode);
                while (code.MoveNext())
                    yield return null;
            }
        }

        // Raised only after every task has finished.
        if (OnEndDrama != null)
            OnEndDrama();

        yield break;
    }

    private IEnumerator PlayDramaCoroutine(string[] words)
    {
        // Token 1 is the drama index. Token 2 and later are not read.
        int DramaIndex = int.Parse(words[1]);
        IEnumerator ie = UICharacterDrama.WaitForPlay(CharacterDramaConstants.TalkNpc, DramaIndex, OnAnalysisProcess);
        while (ie.MoveNext())
            yield return null;
        yield break;
    }

    /// <summary>
    /// Tokens 1, 2 and 3 name the follow-up drama when the notice was shown, when it was not shown,
    /// and when no bonus applied. For "LoginBonus$10$11$-1", the results are 10, 11 or none. The
    /// rookie bonus takes precedence. The login sheet applies only once the selected character's
    /// tutorial progress has reached the required stage.
    /// </summary>
    private IEnumerator LoginBonusCoroutine(string[] words)
    {
        IEnumerator ie = null;
        bool        isDisplayedNotice = false;
        if (UserInfoModel.Get().RemainingRookieBonuses != 0)
        {
            ie = StampSheetModel.Get(Solleren.Griffon.Network.STAMP_TYPE.ROOKIE_BONUS)
                    .StampSheetProcess(() => { isDisplayedNotice = true; });
        }
        else if (EventTutorialConstants.TutorialProgress_3 <= UserInfoModel.Get().GetSelectedCharacter().StateId)
        {
            ie = StampSheetModel.Get(Solleren.Griffon.Network.STAMP_TYPE.LOGIN)
                    .StampSheetProcess(() => { isDisplayedNotice = true; });
        }

        int nextDramaIndex;
        if (ie != null)
        {
            // ログインボーナス項目有り
            while (ie.MoveNext())
                yield return null;
            // isDisplayedNotice is set by the callback that runs while the stamp sheet process
            // runs.
            nextDramaIndex = isDisplayedNotice ? int.Parse(words[1]) : int.Parse(words[2]);
        }
        else
        {
            // ログインボーナス項目無し
            nextDramaIndex = int.Parse(words[3]);
        }
        // A negative index means no follow-up drama.
        if (nextDramaIndex >= 0)
        {
            ie = UICharacterDrama.WaitForPlay(CharacterDramaConstants.TalkNpc, nextDramaIndex, OnAnalysisProcess);
            while (ie.MoveNext())
                yield return null;
        }
        yield break;
    }

    // トーク中のドラマ演出独自アナライズ
    private bool OnAnalysisProcess(string word, UICharacterDrama ui)
    {
        // 動きを変える
        if (word.StartsWith("/change_motion"))
        {
            // $(1)対象($(2)アニメ開始までの秒数)$(3+)モーションID
            string[] words = word.Split('$');
            if (words.Length < 4)
                return false;

            bool bWait = int.Parse(words[2]) != 0;
            if (bWait)
            {
                UICharacterDrama opener = (UICharacterDrama)WindowManager.GetWindow(Window.WindowIndex.CharacterDrama);
                if (opener == null)
                    return false;
                opener.SetAnalysisCoroutine(ChangeMotionCoroutine, word);
            }
            else
            {
                ChangeMotion(words);
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// "player" maps to the local player and "npc" to this NPC. Any other token gives null.
    /// </summary>
    private BattleData SelectTarget(string word)
    {
        // 対象
        if (word.Equals("player"))
        {
            BattleData player = CharaManager.GetInstance().SelfObject;
            if (player == null)
                return null;
            return player;
        }
        else if (word.Equals("npc"))
        {
            return talkNpcBattleData;
        }
        return null;
    }

    /// <summary>
    /// Motion IDs are read from token 3 onward: "/change_motion$npc$1$5$6" plays 5 and then 6 on
    /// the NPC. The return value is the wait flag, so false covers both failure and no-wait.
    /// </summary>
    private bool ChangeMotion(string[] words)
    {
        // $(1)対象($(2)アニメ開始までの秒数)$(3+)モーションID
        if (words.Length < 4)
            return false;


        // 対象
        BattleData target = SelectTarget(words[1]);
        if (target == null)
            return false;

        // アニメ開始までの秒数
        bool bWait = int.Parse(words[2]) != 0;

        // モーションIDのリスト
        List<uint> motionIds = new List<uint>();
        for(int i=3; i<words.Length; ++i)
        {
            motionIds.Add(uint.Parse(words[i]));
        }

        // The running emotion is ended before the new list is requested.
        target.StateCtrl.RequestStateEnd(OBJECT_STATE.DRAMA_EMOTION);
        target.StateCtrl.RequestState(OBJECT_STATE.DRAMA_EMOTION,
            new DramaEmotionExtend(motionIds));

        return bWait;
    }

    // モーション変更(複数モーション再生版)
    private IEnumerator ChangeMotionCoroutine(string word)
    {
        // $(1)対象($(2)アニメ開始までの秒数)$(3+)モーションID
        string[] words = word.Split('$');
        // A false result from ChangeMotion (failure or no-wait) ends the coroutine without
        // waiting.
        if (words.Length < 4)
            yield break;

        // モーション変更
        if (ChangeMotion(words) == false)
            yield break;

        // 対象
        BattleData target = SelectTarget(words[1]);
        if (target == null)
            yield break;

        // 待機
        yield return null;
        while (target.StateCtrl.GetActiveState() == OBJECT_STATE.DRAMA_EMOTION)
            yield return null;

        yield break;
    }

}
