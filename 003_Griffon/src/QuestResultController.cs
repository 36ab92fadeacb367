/*
 * Drives the quest-end presentation. Setup must be called with the quest id, first-time flags and
 * host id before Start runs the chain: hide loading, an opening chosen by the result (quest end
 * event, slow-motion win or loss), the win/lose effect and the result window. After a battle event
 * trigger reports back, it shows the optional quest unlock window, fades out, hands control back
 * to BattleScene and destroys itself. A ranked result also starts an exit countdown that can force
 * windows closed and sets isForceQuitResult, which the later steps read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Solleren.Griffon.Network;
using Game.NewResources;
using Game.Manager;
using Game.Action;
using GriffonData;
using Griffon.Models;
using Griffon.ObjectState;
using Griffon.mission_protocol;
using Solleren.Griffon.Quest;

/// <summary>
/// クエスト結果演出.
/// 結果カメラワークの再生と各演出などをまとめている.
/// </summary>
public class QuestResultController : MonoBehaviour
{
    [SerializeField] int winEffectID = 0;
    [SerializeField] int loseEffectID = 0;

    /// <summary>
    /// Effect root Component.
    /// </summary>
    EffectRootController effectRoot = null;


    // 制限時間
    [SerializeField]
    float EndResultTimeLimit = 300.0f;
    
    // Execute the forced end of results.
    bool isForceQuitResult = false;
    
    GriffonData.QuestIdentifier currentQuestID;
    
    /// <summary>
    /// Set in Setup; it makes IsExistUnlockQuest return true and is passed to the unlock window.
    /// </summary>
    bool isFirstTime = false;
    uint hostObjectID = 0;
    
    UIBtlQuestResult questResutlUI = null;
    
    /// <summary>
    /// Set only by OnQuestUnlockClose; QuestUnlock polls it.
    /// </summary>
    bool isQuestUnlockClose = false;
    
    /// <summary>
    /// 対象クエストを完了させた状態にする（キャッシュがあれば）
    /// </summary>
    public static void SetQuestCleared (GriffonData.QuestIdentifier questId)
    {
        // Changes only a cached quest param that already has server data, marking it explored and
        // cleared; otherwise it does nothing.
        var param = QuestParamManager.FindQuestParam(questId);
        if (param != null && param._serverData != null)
        {
            param._serverData.Unexplored = 0;
            param._serverData.UserCleared = true;
        }
    }
    
    void Awake()
    {
        // Done in Awake so effectRoot is ready before the Start coroutine plays effects.
        effectRoot = EffectRootController.FindEffectRoot();
    }

    public void Setup(
        GriffonData.QuestIdentifier _currentQuestID,
        uint _firstTimeFlags,
        uint _hostObjectID)
    {
        currentQuestID = _currentQuestID;
        hostObjectID = _hostObjectID;

        ActionPartyManager apm = ManagerBase<ActionPartyManager>.GetInstance();
        if (apm != null)
        {
            ActionPartyManager.MemberInfo mi = apm.GetSelf();
            // Each party slot has one bit. For slot 2 the mask is 1 << 2 = 4, so flags 5 (binary
            // 101) count as first time; without a party manager, any nonzero flags do.
            this.isFirstTime = ((_firstTimeFlags & 1 << (int)mi.PlayerInfo.slotno) != 0);
        }
        else
        {
            this.isFirstTime = (_firstTimeFlags != 0);
        }
    }


    void Start()
    {
        StartCoroutine(UpdateQuestResult());
    }

    void OnDestroy ()
    {
        // Restores normal speed in case the object is destroyed during the slow-motion opening.
        Time.timeScale = 1;
    }


    /// <summary>
    /// 制限時間
    /// </summary>    
    IEnumerator UpdateResultEndCoundDown ()
    {
        UIBtlResultExitCountDown exitCountDown = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResultExitCountDown> ((UIBtlResultExitCountDown window) => {
            exitCountDown = window;
        }, Window.WindowIndex.ResultExitCountDown);
        
        while (exitCountDown == null)
        {
            yield return null;
        }
        
        // Recording stops 30 seconds after the countdown window appears, independent of the
        // countdown.
        StartCoroutine(RecordingTimeLimit());

        exitCountDown.Open();

        this.isForceQuitResult = false;           
        // On expiry it force-closes the result window and any open unlock event window, closes
        // itself and sets the flag that skips the unlock step.
        exitCountDown.StartCountDown (EndResultTimeLimit, () => {

            if (this.questResutlUI != null)
            {
                this.questResutlUI.RequestForceClose();
            }
            //イベントウィンドウが開いている場合は強制クローズ
            UnlockQuest.CloseWindow();
            WindowManager.Close (Window.WindowIndex.ResultExitCountDown);
            this.isForceQuitResult = true;
        });
    }
    
    //動画の録画の制限
    IEnumerator RecordingTimeLimit()
    {
        // WaitForSeconds counts scaled time.
        yield return new WaitForSeconds(30.0f);
        Griffon.Models.RecordVideoModel.Get().StopRecording();
        yield return null;
    }
    

    /// <summary>
    /// 結果演出.
    /// </summary>
    /// <returns>The result.</returns>
    IEnumerator UpdateQuestResult()
    {
        // Hide the loading UI if there.
        yield return StartCoroutine(BattleScene.HideBattleLoading());
        
        // Start the result.
        yield return StartCoroutine(QuestResultStart());

        // Play the result effect depend on the result conditions.
        yield return StartCoroutine(PlayQuestResultEffect());

        QuestResultModel resultModel = QuestResultModel.Myself;

        // The exit countdown and the cache update happen only for a ranked result; RANK_TYPE_NONE
        // is the loss case throughout this class.
        if (resultModel.ResultRank != ranktype.RANK_TYPE_NONE)
        {
            StartCoroutine (UpdateResultEndCoundDown ());

            SetQuestCleared (resultModel.QuestId);
        }
        // was ended result of battle, stop rec
        RecordVideoModel.Get().StopRecording();
        WindowManager.PerformedToCreateAndWindow<UIBtlQuestResult>((window) => {
            questResutlUI = window;
        }, Window.WindowIndex.QuestResult);

        while (questResutlUI == null)
        {
            yield return null;
        }
        
        questResutlUI.Open();
        // Waits until the player or the forced close shuts the result window.
        while (questResutlUI.IsOpen())
        {
            yield return null;
        }
        questResutlUI = null;
        
        if (resultModel.ResultRank != ranktype.RANK_TYPE_NONE)
        {
            // A level-up is reported only when the stored level differs from AfterLevel, and the
            // stored level is then overwritten.
            if (UserInfoModel.Get().GetSelectedCharacter().Level != (int)resultModel.AfterLevel)
            {
                Analytics.GetInstance().NotifyLevelUp(UserInfoModel.Get().GetSelectedCharacter().Level, (int)resultModel.AfterLevel);
            }
            UserInfoModel.Get().GetSelectedCharacter().Level = (int)resultModel.AfterLevel;
        }

        // The rest of the flow runs only when the event trigger calls OnResult.
        var trigger = new EventTrigger();
        trigger.OnResult = () =>
        {
            StartCoroutine(UpdateQuestResultAfter());
        };
        EventTriggerExtensions.Event_Battle_QuestResultAfter(trigger);
    }


    /// <summary>
    /// クエストログを返してきた後の動作
    /// </summary>
    /// <returns>The quest result after.</returns>
    IEnumerator UpdateQuestResultAfter ()
    {
        // The unlock window is skipped once the countdown has forced the end.
        if (IsExistUnlockQuest() == true && isForceQuitResult == false)
        {
            yield return StartCoroutine (QuestUnlock ());
        }     
        
        
        yield return StartCoroutine(FadeManager.FadeOutAndWait());

        // Close the 3D filter window of result.
        WindowManager.Close(Window.WindowIndex.QuestResult3DFilter);

        BattleScene scene = BattleScene.GetInstance();
        if (scene != null)
        {
            // Tells the scene whether the result ended by the countdown.
            scene.OnResultFinish(isForceQuitResult);
        }
        
        WindowManager.Delete(Window.WindowIndex.QuestResult);
        WindowManager.Delete(Window.WindowIndex.ResultExitCountDown);

        GameObject.Destroy(this.gameObject);
    }


    /// <summary>
    /// 演出開始時のみの処理
    /// </summary>
    /// <returns>The quest result start.</returns>
    IEnumerator QuestResultStart()
    {
        QuestResultModel resultModel = QuestResultModel.Myself;
        // There are three openings: the quest end event, a ranked win without that event, and a
        // loss.
        if (resultModel.IsPlayQuestEndEvent())
        {
            // 敵の消去
            CharaManager.GetInstance().VanishAllEnemy();

            yield return StartCoroutine (PlayInspirationPassiveSkill ());
            
            yield return StartCoroutine(Active3DFilter());
            yield return StartCoroutine(FadeManager.FadeInAndWait());

            SoundManager.CrossFadeBGM(Sound.BGM.QuestSuccess);
        }
        else if (resultModel.ResultRank != ranktype.RANK_TYPE_NONE)
        {   // 勝利時の演出処理 終点の演出が微妙に長いためコンパクトに	
            // At scale 0.2 the wait is 5.0 × 0.2 = 1.0 scaled second, which takes about five real
            // seconds of slow motion before normal speed returns.
            Time.timeScale = 0.2f;
            
            CharaManager.GetInstance().DeleteAllEnemy();
            
            yield return new WaitForSeconds(5.0f * Time.timeScale);
            Time.timeScale = 1.0f;
            
            yield return StartCoroutine (PlayInspirationPassiveSkill ());
            
            yield return StartCoroutine(Active3DFilter());

            SoundManager.CrossFadeBGM(Sound.BGM.QuestSuccess);
        }
        else
        {   // 負けた場合
            yield return StartCoroutine(Active3DFilter());

            SoundManager.CrossFadeBGM(Sound.BGM.QuestFailure);
        }
    }

    /// <summary>
    /// インスピレーションスキル演出の再生
    /// </summary>
    /// <returns>The inspiration passive skill.</returns>
    IEnumerator PlayInspirationPassiveSkill ()
    {
        QuestResultModel model = QuestResultModel.Myself;

        // Plays only when the inspiration skill belongs to the local player.
        if (CharaManager.IsSelfObjectID(model.InspirationSkill.objectId) == false)
        {
            yield break;
        }
        
        WindowBase window = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlQuestResultPassiveSkill> ((wnd) => {
            window = wnd;
            wnd.Setup(model, effectRoot);
            wnd.Open();
        }, Window.WindowIndex.QuestResultPassiveSkill);

        // The null check covers the frames before the window is created.
        while (window == null || window.IsOpen() == true)
        {
            yield return null;
        }

        WindowManager.Delete(Window.WindowIndex.QuestResultPassiveSkill);
    }

    
    /// <summary>
    /// 結果演出のエフェクト再生 
    /// </summary>
    /// <returns>The quest result effect.</returns>
    IEnumerator PlayQuestResultEffect()
    {
        int effectID = 0;

        QuestResultModel resultModel = QuestResultModel.Myself;
        if (resultModel.ResultRank == ranktype.RANK_TYPE_NONE)
        {
            effectID = loseEffectID;
        }
        else
        {
            effectID = winEffectID;
        }

        // The end effect is played with an offset of (0, 0, -2).
        yield return StartCoroutine(effectRoot.CreateAndPlayEndEffect(effectID, new Vector3(0,0,-2f)));
    }


    /// <summary>
    /// Returns true only when online, the quest was ranked and not escaped, the quest has child
    /// quests, and either this is the first clear or some child has no cached server data.
    /// </summary>
    bool IsExistUnlockQuest()
    {
        if (GameMainObject.IsOfflineMode())
        {
            return false;
        }

        QuestResultModel resultModel = QuestResultModel.Myself;
        if (resultModel.ResultRank == ranktype.RANK_TYPE_NONE || resultModel.IsEscape == true)
        {

            return false;
        }
        
        List<QuestTableItem> childQuests = QuestTableHelper.GetChildrenQuest (currentQuestID);
        if (childQuests == null || childQuests.Count <= 0)
        {
            return false;
        }
        
        // クリア報酬受け取り可能である.
        if (isFirstTime == true)
        {
            return true;
        }
        
        foreach (var one in childQuests)
        {
            QuestParam param = QuestParamManager.FindQuestParam(one.questId);
            // 未解放である.
            if (param == null || param._serverData == null)
            {   
                return true;
            }
        }
        
        return false;
    }

    IEnumerator QuestUnlock ()
    {
        // Reset before opening; the window's close callback sets it, and the loop below waits for
        // that.
        this.isQuestUnlockClose = false;
        UnlockQuest.OpenWindow (currentQuestID, CharaManager.IsSelfObjectID(this.hostObjectID), this.isFirstTime, 
            this.OnQuestUnlockClose);

        while (this.isQuestUnlockClose == false)
        {
            yield return null;
        }
    }

    void OnQuestUnlockClose ()
    {
        this.isQuestUnlockClose = true;
    }

    
    /// <summary>
    /// Waits until the filter window both exists and reports that it is open.
    /// </summary>
    IEnumerator Active3DFilter()
    {
        UIBtlResult3DFilter filter = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResult3DFilter> ((UIBtlResult3DFilter window) => {
            filter = window;
            filter.Open();
        }, Window.WindowIndex.QuestResult3DFilter);
        
        while (filter == null)
        {
            yield return null;
        }
        
        while (!filter.IsOpened())
        {
            yield return null;
        }
    }
}
