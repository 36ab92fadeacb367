/*
 * Shows the battle continue prompt and turns Yes/No presses into a continued battle or a quest
 * retire. The prompt holds a countdown, the drops gained so far, and the coin or stone price.
 * Awake subscribes to the battle UI's continue and result notices, and Start hides the object. It
 * appears only when OnNotifyContinue calls StartContinue, which sets the end time, fills the
 * labels, subscribes to drop changes and opens the window. Update redraws the remaining seconds
 * each frame until EndContinue closes it and unsubscribes. A Yes press with no coin stock goes
 * through a confirm dialog, and Close also cleans up a dialog left pending.
 */
using UnityEngine;
using Solleren.Griffon.Network;                       // STACKED_ITEM_CODE
using GriffonData;
using Griffon.Models;

/// <summary>
/// コンティニュー
/// </summary>
public class BtlContinue : WindowBase {

    /// <summary>
	/// YesButton
	/// </summary>
	[SerializeField]
	private GameButton buttonYes;

    /// <summary>
	/// NoButton
	/// </summary>
	[SerializeField]
	private GameButton buttonNo;

    /// <summary>
	/// Continue残りLabel
	/// </summary>
	[SerializeField]
	private UILabel continueLabel;

    /// <summary>
	/// Yes消費コインLabel
	/// </summary>
	[SerializeField]
	private UILabel coinNumLabel;

    /// <summary>
    /// キャッパーBOXLabel
    /// </summary>
    [SerializeField]
    private UILabel capperBoxItemLabel;

    /// <summary>
    /// シルバ―BOXLabel
    /// </summary>
    [SerializeField]
    private UILabel silverBoxItemLabel;

    /// <summary>
    /// ゴールドBOXLabel
    /// </summary>
    [SerializeField]
    private UILabel goldBoxItemLabel;

    /// <summary>
    /// 虹冠BOXLabel
    /// </summary>
    [SerializeField]
    private UILabel rainbowBoxItemLabel;

    /// <summary>
    /// 竜冠BOXLabel
    /// </summary>
    [SerializeField]
    private UILabel dragonBoxItemLabel;

    /// <summary>
    /// 進化アイテムLabel
    /// </summary>
    [SerializeField]
    private UILabel evolutionBoxItemLabel;

    /// <summary>
    /// ゴールド獲得Label
    /// </summary>
    [SerializeField]
    private UILabel moneyLabel;

    /// <summary>
    /// エンジェルストーン獲得Label
    /// </summary>
    [SerializeField]
    private UILabel crystalLabel;

    /// <summary>
    /// EXP獲得Label
    /// </summary>
    [SerializeField]
    private UILabel expLabel;

    /// <summary>
    /// コインショップ
    /// </summary>
    [SerializeField]
    private GameButton coinShopButton;

    /// <summary>
    /// コイン表記
    /// </summary>
    [SerializeField]
    private StandbyRoomCoinDisplay coinDisplay;

    /// <summary>
    /// コイン・エンジェルストーン不足メッセージ
    /// </summary>
    [SerializeField]
    private UILabel infoLabel;

    /// <summary>
    /// コイン不足
    /// </summary>
    [SerializeField]
    private StringData CoinInfoText;

    /// <summary>
    /// エンジェルストーン不足
    /// </summary>
    [SerializeField]
    private StringData StoneInfoText;

    /// <summary>
    /// エンジェルストーン不足ダイアログ
    /// </summary>
    [SerializeField]
    private StringData StoneDialogText;

    /// <summary>
    /// コインのアイコン
    /// </summary>
    [SerializeField]
    private UISprite CoinIconSprite;

    /// <summary>
    /// エンジェルストーンのアイコン
    /// </summary>
    [SerializeField]
    private UISprite StoneIconSprite;

    /// <summary>
    /// エフェクトのオーナー
    /// </summary>
    private EffectOwner effectOwner = new EffectOwner();
	
    /// <summary>
	/// デバッグ
	/// </summary>
	[SerializeField]
	private DebugUIControl debugUIControl;

	/// <summary>
	/// コンティニューコイン在庫
	/// </summary>
	private uint ContinueCoinStock = 0u;

    /// <summary>
    /// ダイアログの応答待機フラグ
    /// </summary>
    private bool isDialogAnswerWaiting = false;

    /// <summary>
    /// 制限時間UI表示終了時間
    /// </summary>
    private Griffon.GameTime endTime;

    /// <summary>
    /// 一回でもタイムアウトしたらtrue
    /// </summary>
    private bool isTimedOut = false;

    /// <summary>
    /// 開始します。
    /// </summary>
    private void Awake() {
        // Handlers are added only when the battle UI instance exists, and OnDestroy removes the
        // same two.
        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_continue += OnNotifyContinue;
            instance.notify_result_start += OnNotifyResultStart;
        }
        isTimedOut = false;
    }

    /// <summary>
    /// 開始の初期化を行います。
    /// </summary>
    private void Start() {
        // Hidden from the start, so the Open call in StartContinue is what makes the prompt
        // visible.
        gameObject.SetActive( false );
    }

    /// <summary>
    /// 更新します。
    /// </summary>
    private void Update() {
        UpdateCount();
    }

    /// <summary>
    /// 破棄時の処理を行います。
    /// </summary>
    private void OnDestroy() {
        // Also detaches both battle UI handlers and the drop model handler, so no callback reaches
        // a destroyed object.
        effectOwner.Dispose();

        BtlUIMain instance = BtlUIMain.GetInstance();
        if( instance != null ) {
            instance.notify_continue -= OnNotifyContinue;
            instance.notify_result_start -= OnNotifyResultStart;
        }

        RemoveItemManagerDelegate();
    }

    /// <summary>
    /// 閉じます。
    /// </summary>
    override public void Close() {
        // The base close runs first. If the stone confirm dialog is still up, it is forced shut
        // and the waiting flag is cleared so a later Yes starts fresh.
        base.Close();
        //ダイアログ出てる時に閉じたらダイアログを閉じる
        if(isDialogAnswerWaiting) {
            CommonDialog.ForceClose();
            isDialogAnswerWaiting = false;
        }
    }

    /// <summary>
    /// 数値を数へ変換を実施
    /// </summary>
    /// <typeparam name="T">数値型</typeparam>
    /// <param name="num">数値</param>
    /// <returns>数文字列</returns>
    private string ToCountString<T>( T num )
    {
        string[] args = { num.ToString() };
        // The text comes from a string-table format with the value as its only argument, so every
        // count label shares one style.
        return string.Format( StringTableHelper.GetStringData(50, 23), args );
    }

    /// <summary>
    /// アイテム獲得情報管理クラスのデリゲート登録
    /// </summary>
    private void RegisterItemManagerDelegate() {
        // Added by StartContinue and removed by EndContinue and OnDestroy, so drop totals refresh
        // only while the prompt is in use.
        QuestDropItemModel.Get().OnChange += OnNotifyDropUpdate;
    }

    /// <summary>
    /// アイテム獲得情報管理クラスのデリゲート解除
    /// </summary>
    private void RemoveItemManagerDelegate() {
        QuestDropItemModel.Get().OnChange -= OnNotifyDropUpdate;
    }

    /// <summary>
    /// アイテム獲得情報更新通知
    /// </summary>
    /// <param name="model">アイテム獲得情報のモデル</param>
    private void OnNotifyDropUpdate( QuestDropItemModel model )
    {
        UpdateTreasure( model );
    }

    /// <summary>
    /// 残り時間の更新処理
    /// </summary>
    private void UpdateCount()
    {
        //timeoutしたらはやい
        if(isTimedOut)
            return;

        //0になった時に1秒残る仕様を修正
        //マイナスにならないように、残り時間は0になったら停止
        isTimedOut = Griffon.GameTime.Now >= endTime;
        // Seconds are truncated, so 4.7 s left shows 4. Once Now reaches endTime the flag latches,
        // and the early return keeps the label at 0 until StartContinue clears the flag.
        int sec = isTimedOut ? 0 : (int)(endTime - Griffon.GameTime.Now).TotalSeconds;

        if (continueLabel != null) {
            continueLabel.text = sec.ToString();
        }
    }

    /// <summary>
    /// コンティニュー表示開始
    /// </summary>
    /// <param name="end">カウンタ終了時刻</param>
    /// <param name="coinNum">コンティニュー予定コイン数</param>
    /// <param name="nowStone">所持エンジェルストーン数</param>
    /// <param name="needStone">必要エンジェルストーン数</param>
    public void StartContinue( Griffon.GameTime end, uint coinNum, uint nowStone, uint needStone )
    {
        endTime = end;
        isTimedOut = false;
        // Labels are filled from the current model before subscribing, so they are right at once
        // and then follow later changes.
        UpdateTreasure( QuestDropItemModel.Get() );
        RegisterItemManagerDelegate();

        OnChangeCoin( coinNum, nowStone, needStone );
        // No is unlocked here because a Close during the stone dialog leaves both buttons locked.
        // The Yes lock is recomputed by OnChangeCoin just above.
        buttonNo.SetButtonLock( false );
        Open();
		DebugUIControl.updateVisible(debugUIControl);
	}

    /// <summary>
    /// コンティニュー表示終了
    /// </summary>
    public void EndContinue() {
        // Closing also drops the drop model subscription, so later drops no longer touch the
        // labels.
        Close();
        RemoveItemManagerDelegate();
    }

    /// <summary>
    /// クエスト撤退
    /// </summary>
    private void BattleEscape()
    {
        NetworkManager nm = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
        // Without a network manager or sender, the retire request is dropped with no message.
        if( nm == null || nm.GetSender() == null ) {
            return;
        }

        nm.GetSender().Sendrequest_quest_retire( 0 );
    }

    /// <summary>
    /// 所持コインが変更されたときの処理
    /// </summary>
    private void OnChangeCoin( uint coin, uint stone, uint needStone )
    {
        // The stored stock picks the path in Continue_Yes: any coin continues with coins, and zero
        // falls back to stones.
        ContinueCoinStock = coin;
        bool isCoin = (coin != 0);
        //コインが足りている時はコイン情報を
        //足りていないときはｴﾝｼﾞｪﾙｽﾄｰﾝ情報を表示
        if(isCoin) {
            // With coins the price label shows the coin count and the coin display is updated;
            // with none it shows the stones held.
            infoLabel.text = StringTableHelper.GetStringData(CoinInfoText);
            coinDisplay.ChangeCoin(coin);
            coinNumLabel.text = ToCountString( coin );
        }
        else {
            infoLabel.text = StringTableHelper.GetStringData(StoneInfoText);
            coinNumLabel.text = ToCountString( stone );
        }
        // Exactly one of the two icons shows. After this, Yes is locked only when there is no coin
        // and the stones fall short: coin 0, stone 2, need 3 locks it; coin 0, stone 3 leaves it
        // open.
        CoinIconSprite.cachedGameObject.SetActive(isCoin);
        StoneIconSprite.cachedGameObject.SetActive(!isCoin);
        //ボタンロックは内部でするので、表示色にも反映させる
        //コイン・エンジェルストーンが足りないときはYESボタン押せないようにする
        buttonYes.SetButtonLock( coin <= 0 && stone < needStone);
    }

    /// <summary>
    /// 入手アイテムが変更されたときの処理です。
    /// </summary>
    /// <param name="model">アイテム獲得情報のモデル</param>
    private void UpdateTreasure(QuestDropItemModel model)
    {
        // Each label is optional, so a layout may show any subset of the nine totals.
        if (capperBoxItemLabel != null) {
            capperBoxItemLabel.text = ToCountString(model.CapperBoxCount);
        }
        if (silverBoxItemLabel != null) {
            silverBoxItemLabel.text = ToCountString(model.SilverBoxCount);
        }
        if (goldBoxItemLabel != null) {
            goldBoxItemLabel.text = ToCountString(model.GoldBoxCount);
        }
        if (rainbowBoxItemLabel != null) {
            rainbowBoxItemLabel.text = ToCountString(model.RainbowBoxCount);
        }
        if (dragonBoxItemLabel != null) {
            dragonBoxItemLabel.text = ToCountString(model.DragonBoxCount);
        }
        if (evolutionBoxItemLabel != null) {
            evolutionBoxItemLabel.text = ToCountString(model.EvolutionItemCount);
        }
        if (moneyLabel != null) {
            moneyLabel.text = ToCountString(model.GoldCount);
        }
        if (crystalLabel != null) {
            crystalLabel.text = ToCountString(model.JewelCount);
        }
        if (expLabel != null) {
            expLabel.text = ToCountString(model.ExpCount);
        }
    }


    #region Click
    /// <summary>
    /// コンティニューYesボタンクリック。
    /// </summary>
    /// <param name="go">The go.</param>
    private void Continue_Yes(GameObject go)
    {
        // The coin path continues at once; the stone path first asks for confirmation.
        if(0 < ContinueCoinStock) {
            //コインを使う
            ConsumeContinueCoin();
        }
        else {
            // Both buttons stay locked while the dialog is open, so no second Yes or a retire can
            // cut in. The flag lets Close dismiss the dialog.
            isDialogAnswerWaiting = true;
            buttonYes.SetButtonLock( true );
            buttonNo.SetButtonLock( true );
            //ダイアログで同意を得る
            CommonDialog.Open_OkCancel( StringTableHelper.GetStringData(StoneDialogText), 
                () => {
                    //OK
                    isDialogAnswerWaiting = false;
                    // OK closes the prompt before asking the battle scene to continue with stones,
                    // then unlocks the buttons for the next prompt.
                    EndContinue();
                    if (BattleScene.GetInstance() != null) {
                        BattleScene.GetInstance().OnContinueBattleConsumeStone() ;
                    }
                    buttonYes.SetButtonLock( false );
                    buttonNo.SetButtonLock( false );
                },
                () => {
                    //Cancel
                    isDialogAnswerWaiting = false;
                    //Yes,Noボタンのロックを解除
                    buttonYes.SetButtonLock( false );
                    // Cancel leaves the prompt open and usable, with the countdown still running.
                    buttonNo.SetButtonLock( false );
                }
            );
        }
    }

    /// <summary>
    /// コインを使うコンティニューのYes
    /// エンジェルストーンで開始ならここにはきません
    /// </summary>
    private void ConsumeContinueCoin()
    {

        // Closing first also drops the drop subscription before the battle scene resumes.
        EndContinue();
        if( BattleScene.GetInstance() != null ) {
            BattleScene.GetInstance().OnContinueBattle();
        }
    }

    /// <summary>
    /// コンティニューNoボタンクリック。
    /// </summary>
    /// <param name="go">The go.</param>
    private void Continue_No(GameObject go)
    {
        // No does not close the prompt itself; it only sends the retire request.
        BattleEscape();
    }

    /// <summary>
    /// コインショップ実行
    /// </summary>
    private void OnCoinShopClick()
    {
        // Stays locked until the grant callback runs, so presses cannot stack up requests.
        coinShopButton.SetButtonLock( true );
        // Asks for one DC_LOGIN_COIN item. The callback requests a stacked item refresh, rereads
        // the local count, and reapplies it with the current stones and a need of one.
        UserInfoModel.DebugDistributeStackedItemAsync( STACKED_ITEM_CODE.DC_LOGIN_COIN, 1, ( string obj ) => {
            coinShopButton.SetButtonLock( false );
            Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetSender().request_update_stackeditem( 0 );
            StackItemModelInfo info = StackItemModel.Get().GetInfo( STACKED_ITEM_CODE.DC_LOGIN_COIN );
            OnChangeCoin( (uint)info.Count, (uint)UserInfoModel.Get().Cp, 1 );
        } );
    }

    #endregion

    /// <summary>
    /// コンティニュー開始通知
    /// </summary>
    /// <param name="continueCoinNum">コンティニュー予定コイン数</param>
    private void OnNotifyContinue(CONTINUE_TYPE continueType, uint continueCoinNum, uint nowStone, uint needStone, ulong noPenaltyLimit, ulong penaltyLimit )
    {
        // The countdown ends at the no-penalty limit, converted from server time.
        StartContinue( Griffon.GameTime.ConvertFromServer( noPenaltyLimit ), continueCoinNum, nowStone, needStone );
    }

    /// <summary>
    /// リザルト開始通知
    /// </summary>
    /// <param name="result">リザルト分類</param>
    private void OnNotifyResultStart( string result )
    {
        // Closing here also force-closes any pending dialog. The drop subscription stays until
        // EndContinue or destroy.
        Close();
    }
}
