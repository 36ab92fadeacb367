/*
 * Battle menu bar. Start decides which buttons exist for the mode, and Update keeps the auto
 * battle switch in step with the input state each frame. Clicks open the option menu, the PvP
 * quick score window or the quest exit. The bar hides itself when the battle UI signals the
 * result.
 */
using UnityEngine;
using Griffon.Models;

/// <summary>
/// バトルメニュー
/// </summary>
public class BtlMenu : GriffonBehaviour {

    /// <summary>
    /// 自動バトルボタン
    /// </summary>
    [SerializeField]
    private SwitchGameButton autoBattleSwitchBtn;

    /// <summary>
    /// クイック評価ボタン
    /// </summary>
    [SerializeField]
    private GameButton quickScoreButton;

    /// <summary>
    /// クエスト退出
    /// </summary>
    [SerializeField]
    private GameButton exitQuestButton;

    /// <summary>
    /// 開始します。
    /// </summary>
    private void Awake() {

        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_result_start += notify_result_start;
        }
    }

    /// <summary>
    /// 破棄時の処理を行います。
    /// </summary>
    private void OnDestroy()
    {
        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_result_start -= notify_result_start;
        }
    }

    /// <summary>
    /// 開始の初期化を行います。
    /// </summary>
    private void Start()
    {
        //PvP出来る時のみ有効にする
        bool usePvPControl = GameMainObject.GetInstance() != null ?
            GameMainObject.GetInstance().IsPvPStyleMode : false;
        // Quick score is shown only in PvP style mode; the next lines show auto battle only in
        // quest style mode.
        quickScoreButton.gameObject.SetActive( usePvPControl );

        bool useAFKControl = GameMainObject.GetInstance().IsQuestStyleMode;
        autoBattleSwitchBtn.gameObject.SetActive( useAFKControl );

        //挑戦クエストのみ
        bool cancelShow = false;
        // Exit is shown only for quests whose table entry is flagged as a hunting field. A missing
        // entry keeps it hidden.
        if( GameMainObject.GetInstance().IsQuestStyleMode ) {
            GriffonData.QuestTableItem info = QuestTableHelper.GetQuestInfo( UserInfoModel.Get().WebRoomInfo.MasterQuestId );
            if( info != null ) {
                cancelShow = info.is_huntingfield;
            }
        }
        exitQuestButton.gameObject.SetActive( cancelShow );
    }

    /// <summary>
    /// 更新
    /// </summary>
    private void Update() {
        InputControl inputControl = InputControl.GetInstance();
        if( inputControl != null ) {
            bool autoBattle = inputControl.IsAutoBattle();
            // The switch holds the inverse of auto battle and is flipped when the two match, so
            // auto on shows the switch off. The On/Off handlers invert back the same way.
            if( autoBattle == autoBattleSwitchBtn.Switch )
                autoBattleSwitchBtn.Switch = !autoBattle;
        }
    }

    /// <summary>
    /// バトルオプションメニューのオープン
    /// </summary>
    private void OnMenuClick() {
        // The option menu is told whether it serves a quest or PvP, then opened.
        WindowManager.PerformedToCreateAndWindow<UIBattleOptionMenu>( (wnd) => {
            if( GameMainObject.GetInstance().IsQuestStyleMode ) {
                wnd.UserType = UIBattleOptionMenu.OptionUserType.Quest;
            }
            else {
                wnd.UserType = UIBattleOptionMenu.OptionUserType.PvP;
            }
            WindowBase.OpenWnd( wnd );
        }, Window.WindowIndex.BattleOptionMenu );
    }

    /// <summary>
    /// リザルト開始通知
    /// </summary>
    /// <param name="result">リザルト</param>
    private void notify_result_start( string result ) {
        this.gameObject.SetActive( false );
    }

    /// <summary>
    /// 自動バトルのスイッチをオンにした時の処理
    /// </summary>
    private void BtnAutoBattleSwitch_On() {
        SetAutoBattle( false );
    }

    /// <summary>
    /// 自動バトルのスイッチをオフにした時の処理
    /// </summary>
    private void BtnAutoBattleSwitch_Off() {
        SetAutoBattle( true );
    }

    /// <summary>
    /// 自動バトルの設定を実施
    /// </summary>
    /// <param name="autoBattle"></param>
    private void SetAutoBattle( bool autoBattle )
    {
        InputControl inputControl = InputControl.GetInstance();
        if( inputControl != null ) {
            // Normal attack is stopped before the auto battle request, so a held attack does not
            // carry across the change.
            inputControl.NormalAttack( false );
            inputControl.RequestAutoBattle( autoBattle );
        }
    }

    /// <summary>
    /// クイック評価のクリック処理
    /// </summary>
    private void OnQuickScoreClick() 
    {
        var model = PvPRoundScoreModel.Get;
        // Scores are requested only when the model is empty. The window opens at once with the
        // same model either way.
        if( model.IsEmpty() ) {
            model.Request();
        }

        WindowManager.PerformedToCreateAndWindow<UIBtlPvPQuickEstimationScore>( (wnd) => {
            wnd.Setup( PvPRoundScoreModel.Get );
            WindowBase.OpenWnd( wnd );
        }, Window.WindowIndex.PvPQuickScore );
    }

    /// <summary>
    /// クエスト終了の処理
    /// </summary>
    private void OnClickExitQuest()
    {
        // Uses the same exit path as the option menu.
        UIBattleOptionMenu.ExitBattle( null );
    }
}
