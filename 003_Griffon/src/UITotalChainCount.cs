/*
 * Displays how many combo links players on other teams have built up, with start, count-up and end
 * animations and a display timer. Awake subscribes to BtlUIMain's result-start, combo and
 * player-attach events. The attach event, or Start if no attach has arrived, records the local
 * player's team. Combo updates from other teams are added to a pending total and flagged.
 * UpdateChainCount turns that flag into a state machine: a new count plays the start or count-up
 * clip, Play_Loop counts down countDisplayTime, and expiry plays the end clip and waits for it to
 * finish before hiding.
 */
using Solleren.Griffon.Network;
using Griffon.Models;
using UnityEngine;

/// <summary>
/// 「自分以外のプレイヤーが総計でコンボを稼いだ数」を示すUI
/// </summary>
public class UITotalChainCount : GriffonBehaviour
{
    /// <summary>
    /// 経過時間を見て画面内のコンボを更新するアニメーションのステータス.
    /// </summary>
    private enum CountAnimState
    {
        /// <summary>
        /// 何もない状態.
        /// </summary>
        None,
        /// <summary>
        /// コンボ開始.
        /// </summary>
        Play,
        /// <summary>
        /// コンボ継続中.
        /// </summary>
        Play_Loop,
        /// <summary>
        /// コンボ終了.
        /// </summary>
        End,
        /// <summary>
        /// コンボ終了待機.
        /// </summary>
        End_Wait,
    }

    /// <summary>
    /// 表示オブジェクト.
    /// </summary>
    [SerializeField]
    private GameObject chainCountObject;

    /// <summary>
    /// 表示アニメーション.
    /// </summary>
    [SerializeField]
    private Animation countAnimation;

    /// <summary>
    /// 表示開始アニメーション名.
    /// </summary>
    [SerializeField]
    private string countStartAnimName;

    /// <summary>
    /// カウントアップアニメーション名.
    /// </summary>
    [SerializeField]
    private string countUpAnimName;

    /// <summary>
    /// カウントダウンアニメーション名.
    /// </summary>
    [SerializeField]
    private string countEndAnimName;

    /// <summary>
    /// コンボ表示時間.
    /// </summary>
    [SerializeField]
    private float countDisplayTime = 3.0f;

    /// <summary>
    /// カウントラベル.
    /// </summary>
    [SerializeField]
    private UILabel labelCount;

    /// <summary>
    /// カウント.
    /// </summary>
    private uint chainCount = 0;
    /// <summary>
    /// カウントダウンタイマー.
    /// </summary>
    private float countTime = 0f;
    /// <summary>
    /// 状態.
    /// </summary>
    private CountAnimState countState = CountAnimState.None;


    /// <summary>
    /// コンボ変動更新リクエストフラグ.
    /// </summary>
    private bool isRequestUpdate = false;
    /// <summary>
    /// 自分のチーム.
    /// </summary>
    private int? targetTeam;
    /// <summary>
    /// コンボ数.
    /// </summary>
    private uint requestCount = 0;

    /// <summary>
    /// Subscribing in Awake and unsubscribing in OnDestroy keeps the handlers hooked while the
    /// object is inactive, so combo totals keep accumulating while it is hidden.
    /// </summary>
    private void Awake()
    {
        var battleUIMain = MonoInstance<BtlUIMain>.GetInstance();
        if (battleUIMain != null)
        {
            battleUIMain.notify_result_start += notify_result_start;
            battleUIMain.NotifyComboUpdate += OnComboUpdate;
            battleUIMain.notify_attach_player += notify_attach_player;
        }
    }

    private void OnDestroy()
    {
        var battleUIMain = MonoInstance<BtlUIMain>.GetInstance();
        if (battleUIMain != null)
        {
            battleUIMain.notify_result_start -= notify_result_start;
            battleUIMain.NotifyComboUpdate -= OnComboUpdate;
            battleUIMain.notify_attach_player -= notify_attach_player;
        }
    }

    /// <summary>
    /// 操作キャラクタ生成完了通知.
    /// </summary>
    /// <param name="battle_data">BattleData.</param>
    private void notify_attach_player(BattleData battle_data)
    {
        // A null character is ignored, which leaves any earlier team in place.
        if (battle_data == null)
        {
            return;
        }
        targetTeam = battle_data.TeamId;
    }

    /// <summary>
    /// コンボ数更新通知.
    /// </summary>
    /// <param name="battle_data">BattleData.</param>
    private void OnComboUpdate(BattleData battle_data)
    {
        // Until the local team is known, every combo notification is dropped, so combos before the
        // attach are not counted.
        if (targetTeam == null)
        {
            // 自分のプレイヤー未登録
            return;
        }

        if (battle_data.TeamId == (int)targetTeam)
        {
            // 自分のプレイヤーはスキップ
            return;
        }

        // 自分以外のプレイヤーが稼いだコンボを反映しておき、個別に更新する.
        requestCount += battle_data.SkillComboCount - 1;
        // Each notification adds SkillComboCount minus one, so a chain of 4 on another team adds
        // 3. The total is never reset here, and the flag tells UpdateChainCount to pick it up.
        isRequestUpdate = true;
    }

    private void Start()
    {
        if (chainCountObject != null)
        {
            chainCountObject.SetActive(false);
        }
        // If the player was attached before this component subscribed, Start reads the team from
        // CharaManager's SelfObject instead.
        if (targetTeam == null && CharaManager.GetInstance() != null)
        {
            notify_attach_player(CharaManager.GetInstance().SelfObject);
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// コンボ更新.
    /// </summary>
    private void UpdateChainCount()
    {
        if (chainCountObject == null)
        {
            return;
        }

        // コンボ更新チェック
        uint count = chainCount;
        // Without a pending request the count stays as last shown, so only the timer below can
        // change the state.
        if (isRequestUpdate)
        {
            count = requestCount;
            isRequestUpdate = false;
        }

        bool exist = (count != 0);
        CountAnimState nextState = countState;

        // カウント変更
        if (chainCount != count && count != 0)
        {
            if (exist)
            {
                // A changed, nonzero count rewrites the label and requests Play, which also
                // restarts the display timer.
                labelCount.text = count.ToString();
                nextState = CountAnimState.Play;
            }
            else
            {
                nextState = CountAnimState.End;
            }
        }

        // 経過時間によるカウントダウン
        switch (countState)
        {
            // Only Play_Loop counts down. For example, with countDisplayTime at 3.0 and no new
            // combos, the end clip starts about three seconds after the last count change.
            case CountAnimState.Play_Loop:
                if (0f < countTime)
                {
                    countTime -= Time.deltaTime;
                    if (countTime <= 0f)
                    {
                        nextState = CountAnimState.End;
                    }
                }
                break;
        }

        // 遷移
        if (countState != nextState)
        {
            switch (nextState)
            {
                case CountAnimState.Play:
                    chainCountObject.SetActive(true);
                    if (countAnimation != null)
                    {
                        string animName = null;
                        // If the state is already Play_Loop, the count rose while shown and the
                        // count-up clip plays; from any other state the start clip plays.
                        if (countState == CountAnimState.Play_Loop)
                        {
                            animName = countUpAnimName;
                        }
                        else
                        {
                            animName = countStartAnimName;
                        }
                        var anim = ActiveAnimation.Play(countAnimation, animName, AnimationOrTween.Direction.Forward);
                        if (anim != null)
                        {
                            anim.onFinished = (ActiveAnimation playedAnim) => { };
                        }
                    }
                    countTime = countDisplayTime;
                    // Play is transient: the state advances straight to Play_Loop within the same
                    // call.
                    nextState = CountAnimState.Play_Loop;
                    break;
                case CountAnimState.End:
                    if (countAnimation != null)
                    {
                        var anim = ActiveAnimation.Play(countAnimation, countEndAnimName, AnimationOrTween.Direction.Forward);
                        if (anim != null)
                        {
                            // The object hides only if the state is still End_Wait when the clip
                            // ends. A new count that restarted Play in the meantime keeps it
                            // visible.
                            anim.onFinished = (ActiveAnimation playedAnim) => 
                            {
                                if (countState == CountAnimState.End_Wait)
                                {
                                    chainCountObject.SetActive(false);
                                    countState = CountAnimState.None;
                                }
                            };
                        }
                        nextState = CountAnimState.End_Wait;
                    }
                    else
                    {
                        // Without an animation, the object hides immediately and the state returns
                        // to None.
                        chainCountObject.SetActive(false);
                        nextState = CountAnimState.None;
                    }
                    break;
            }
            countState = nextState;
        }

        // The count is remembered so the next call detects a change against what was last shown.
        chainCount = count;
    }

    /// <summary>
    /// リザルト開始通知
    /// </summary>
    /// <param name="result"></param>
    private void notify_result_start(string result)
    {
        // Result start hides the whole object, and the subscriptions stay in place until
        // OnDestroy.
        gameObject.SetActive(false);
    }
}
