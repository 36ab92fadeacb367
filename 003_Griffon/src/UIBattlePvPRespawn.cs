/*
 * Shows the respawn wait screen in PvP and quest-style battles. It displays a countdown and the
 * remaining quick respawns, and offers a button to respawn early with a coin, with CP, or for free
 * in free-respawn mode. Start subscribes to the battle UI's respawn begin and end notifications,
 * and opens at once if a respawn time is still pending. Open fills the labels from
 * PvPRespawnModel.Myself, and Update redraws the countdown every frame. Outside free mode, a quick
 * respawn goes through an OK/Cancel dialog. While waiting, the camera can cycle through living
 * teammates, and when the respawn ends the window closes and the camera target is detached.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;
using Game.Action;

public class UIBattlePvPRespawn : WindowBase
{
	/// <summary>
	/// Used by OnQuickScoreClick: it binds the quick score window to the round score model before
	/// opening it.
	/// </summary>
	private static readonly WindowManager.WindowAction<UIBtlPvPQuickEstimationScore> _progressionWindowAction = (wnd) => {
		wnd.Setup(PvPRoundScoreModel.Get);
		WindowBase.OpenWnd(wnd);
	};
	
	/// <summary>
	/// The options menu's user type follows whether the game is in quest-style mode.
	/// </summary>
	private static readonly WindowManager.WindowAction<UIBattleOptionMenu> _WindowAction = (wnd) => {
		if (GameMainObject.GetInstance().IsQuestStyleMode == true) {
			wnd.UserType = UIBattleOptionMenu.OptionUserType.Quest;
		} else {
			wnd.UserType = UIBattleOptionMenu.OptionUserType.PvP;
		}
		
		WindowBase.OpenWnd(wnd);
	};
	
	[SerializeField]
	UILabel counterLabel = null;
	
	[SerializeField]
	UILabel respawnNumLabel = null;

	[SerializeField]
    private GameButton immediateButton = null;
    
    [SerializeField]
    UILabel immediateNormalLabel = null;

    [SerializeField]
    UILabel immediateCpLabel = null;

    [SerializeField]
    GameButton coinShopButton = null;

    [SerializeField]
    StandbyRoomCoinDisplay coinDisplay = null;

    [SerializeField]
    private GameObject collectBalloon = null;

    [SerializeField]
    private UILabel balloonLabel = null;

	[SerializeField]
	private GameObject freeRespawnModeBalloon = null;
	
	[SerializeField]
	private UILabel freeModeRespawnCountLabel = null;

    [SerializeField]
    private UILabel cpLabel = null;

    [SerializeField]
    private UILabel coinLabel = null;

    [SerializeField]
    private GameObject collectParam = null;

    [SerializeField]
    DebugUIControl debugUIControl = null;
    
    /// <summary>
    /// True while the confirm dialog is up. If the respawn ends first, OnNotifyRespawnEnd uses it
    /// to force the dialog closed.
    /// </summary>
    private bool isWaitRespawnAnswer = false;

	/// <summary>
	/// Starts at 0, and OnNextPlayer uses it to find the teammate after the one currently shown.
	/// </summary>
	private uint apparentObjectID = 0;		// 現在遷移しているオブジェクトID
	
	/// <summary>
	/// Found lazily by CallCameraFunction and then reused.
	/// </summary>
	private CameraComponent cameraComponent = null;

	/// <summary>
	/// Start this instance.
	/// </summary>
    void Start()
    {
		var battleUI = MonoInstance<BtlUIMain>.GetInstance();
		if (battleUI != null) {
			battleUI.NotifyRespawnBegin += OnNotifyRespawnBegin;
			battleUI.NotifyRespawnEnd += OnNotifyRespawnEnd;
		}
		
		var model = PvPRespawnModel.Myself;
		model.OnChange += this.OnChangedPvPRespawnModel;
		// Covers the case where this UI is created mid-wait; otherwise it stays hidden until
		// NotifyRespawnBegin arrives.
		if (model.NextRespawnTime != null && GameTime.Now <= model.NextRespawnTime) {
			this.OnNotifyRespawnBegin();
		} else {
			this.gameObject.SetActive(false);
			this.Close();
		}
	}
	
	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		var battleUI = MonoInstance<BtlUIMain>.GetInstance();
		if (battleUI != null) {
			battleUI.NotifyRespawnBegin -= OnNotifyRespawnBegin;
			battleUI.NotifyRespawnEnd -= OnNotifyRespawnEnd;
		}
		
		var model = PvPRespawnModel.Myself;
		model.OnChange -= this.OnChangedPvPRespawnModel;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update()
    {
		UpdateCount();
	}

    /// <summary>
    /// Open this instance.
    /// </summary>
    public override void Open()
    {
        base.Open();

		PvPRespawnModel model = PvPRespawnModel.Myself;

		coinDisplay.ChangeCoin(model.CoinNum);

        this.respawnNumLabel.text = string.Format(StringTableHelper.GetStringData(80, 4), model.LastQuickRespawnCount, model.MaxQuickRespawnCount);

		// Outside free mode, exactly one label shows: the coin text if a coin is held, or else the
		// CP text with the needed amount.
		if (model.IsFreeRespawn == false) {
			immediateNormalLabel.enabled = model.IsExistCoin;
			immediateNormalLabel.text = StringTableHelper.GetStringData(80, 1); // コインでリスポーン
	
			immediateCpLabel.enabled = !model.IsExistCoin;
			immediateCpLabel.text = string.Format(StringTableHelper.GetStringData(80, 9), model.RespawnNeedCp); // CP消費でリスポーン
		} else {
			// フリーリスポーンモードではコインと書かれるのはおかしいので
			// 「リスポーン」とだけ書く
			immediateCpLabel.enabled = false;
			immediateNormalLabel.enabled = true;
			immediateNormalLabel.text = StringTableHelper.GetStringData(80, 16);
		}
		
		// The button is locked whenever the model reports that a quick respawn is not allowed.
		immediateButton.SetButtonLock(!model.CanQuickRespawn);

		this.cpLabel.text = model.Cp.ToString();

        this.coinLabel.text = model.CoinNum.ToString();

        // Each balloon appears only when a quick respawn is possible, and only one of the two can
        // be active: the normal one or the free-mode one.
        UIUtility.SetActive(collectBalloon, (!model.IsFreeRespawn && model.CanQuickRespawn));
		UIUtility.SetActive(freeRespawnModeBalloon, (model.IsFreeRespawn && model.CanQuickRespawn));
		
		var balloon_str = string.Format(StringTableHelper.GetStringData(80, 8), model.LastQuickRespawnCount);
		balloonLabel.text = balloon_str;
		freeModeRespawnCountLabel.text = balloon_str;

		UIUtility.SetActive(this.collectParam, (model.IsFreeRespawn == false));
		
		DebugUIControl.updateVisible(this.debugUIControl);

		isWaitRespawnAnswer = false;
	}
	
	/// <summary>
	/// カウンターを更新する
	/// </summary>
	void UpdateCount()
	{
		// The countdown is skipped while closed or inactive in the hierarchy.
		if (this.IsOpen() == false || this.gameObject.IsActiveInHierarchy() == false) {
			return;
		}
		
		var time = 0;
		// The time is truncated to whole seconds, so 4.7 s remaining shows 4; once the respawn
		// time has passed it shows 0.
		if (GameTime.Now < PvPRespawnModel.Myself.NextRespawnTime) {
			time = (int) (PvPRespawnModel.Myself.NextRespawnTime - GameTime.Now).TotalSeconds;
		}
		
		if (counterLabel != null) {
			counterLabel.text = time.ToString();
		}
	}
	
	/// <summary>
	/// Raises the notify respawn begin event.
	/// </summary>
	void OnNotifyRespawnBegin()
	{
		this.Open();
	}
	
	/// <summary>
	/// Raises the notify respawn end event.
	/// </summary>
	void OnNotifyRespawnEnd()
	{
		this.Close();

		// A confirm dialog still open when the respawn ends would otherwise stay on screen.
		if ( isWaitRespawnAnswer == true) {
			isWaitRespawnAnswer = false;
			CommonDialog.ForceClose();
		}

		OnResurrection();
	}
	
	/// <summary>
	/// Raises the changed PVP respawn model event.
	/// </summary>
	/// <param name="model">Model.</param>
	private void OnChangedPvPRespawnModel(PvPRespawnModel model)
	{
		if (this.IsOpen() == false) {
			return;
		}
	}

    /// <summary>
    /// Raises the click immediate event.
    /// </summary>
    private void OnClickImmediate()
    {
		PvPRespawnModel model = PvPRespawnModel.Myself;
		// Outside free mode the player confirms first, and the message depends on whether a coin
		// is held.
		if ( false == model.IsFreeRespawn ) {
			// ダイアログ
			string openMessage = null;
			if (model.IsExistCoin == true) {
				openMessage = StringTableHelper.GetStringData(80, 11); // コインを使用します。
			} else {
				openMessage = string.Format(StringTableHelper.GetStringData(80, 12), model.RespawnNeedCp); // CP消費でリスポーン
			}
			isWaitRespawnAnswer = true;

			// The callback clears the waiting flag, sends only on OK, and always closes the
			// dialog.
			CommonDialog.Open_OkCancel(openMessage, (result, select_btn, dialog) => {
				isWaitRespawnAnswer = false;
				if (select_btn == CommonDialog.ButtonType.OK) {
					RequestQuickRespawn(model);
				}
				dialog.Close();
			});
		} else {
			RequestQuickRespawn(model);
		}
    }
	
	/// <summary>
	/// リスポーン選択の情報送信
	/// </summary>
	/// <param name="model">Model.</param>
	private void RequestQuickRespawn(PvPRespawnModel model)
	{
		// 選択情報を送信
		NetworkManager.SenderCL((sender) =>
		{
			// The same coin check as the labels picks which of the two requests is sent for the
			// player's own object.
			if (model.IsExistCoin == true) {
				sender.Senduse_continuecoin(CharaManager.GetInstance().SelfObjectID);
			} else {
				sender.Senduse_stone_respawn(CharaManager.GetInstance().SelfObjectID);
			}
			
			// Locking after sending keeps repeated taps from sending again.
			immediateButton.SetButtonLock(true);
		});
	}

	/// <summary>
	/// Raises the coin shop button click event.
	/// </summary>
	private void OnCoinShopClick()
	{
	}

	/// <summary>
	/// UIリスト表示
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	void OnOpenPreset(GameObject gameobject)
	{
		// Opens the preset chat list with the direct-chat fields enabled.
		MonoInstance<BtlUIMain>.GetInstance().OpenPresetChatList(true);
	}
	
	/// <summary>
	/// クイック採点ボタンを表示する
	/// </summary>
	void OnQuickScoreClick()
	{
		var model = PvPRoundScoreModel.Get;
		// The scores are requested only when the model is empty, but the window opens either way.
		if (model.IsEmpty()) {
			model.Request();
		}
		
		WindowManager.PerformedToCreateAndWindow(_progressionWindowAction, Window.WindowIndex.PvPQuickScore);
	}
	
	/// <summary>
	/// Raises the menu click event.
	/// </summary>
	void OnMenuClick()
	{
		WindowManager.PerformedToCreateAndWindow(_WindowAction, Window.WindowIndex.BattleOptionMenu);
	}
	
	/// <summary>
	/// Raises the next player event.
	/// </summary>
	private void OnNextPlayer()
	{
		var showTarget = CharaManager.GetInstance().SelfObject;
		var members = ActionPartyManager.GetInstance().Members;
		var is_next = false;
		// Teammates are walked in party order, and the first living one after the shown one is
		// chosen. For living A, shown B, dead C and living D, the result is D. If B were last, the
		// loop ends with A, kept as the wrap-around fallback. If no teammate is alive, the camera
		// stays on the player.
		for(int i=0; i<members.Count; i++) {
			if (CharaManager.IsMyTeammate(members[i].PlayerInfo.baseinfo.teamid) == false) {
				continue;
			}
			var target_object_id = members[i].PlayerInfo.objectid;
			
			if (target_object_id == apparentObjectID) {
				is_next = true;
				continue;
			}
			
			var battleData = CharaManager.GetInstance().GetCharacterData(target_object_id);
			if (battleData == null || battleData.IsDead == true) {
				continue;
			}
			
			if (is_next == true) {
				showTarget = battleData;
				break;
			}
			
			// The fallback is taken only once, because after it is set showTarget no longer holds
			// the player's own ID.
			if (CharaManager.IsSelfObjectID(showTarget.ObjectID) == true) {
				showTarget = battleData;
			}
		}
		
		this.apparentObjectID = showTarget.ObjectID;
		
		CallCameraFunction((cameraComp) => {
			cameraComp.DetachForceSecondaryTargetObject();
			cameraComp.AttachSecondaryTargetObject(showTarget.gameObject);
		});
	}
	
	/// <summary>
	/// Raises the resurrection event.
	/// </summary>
	private void OnResurrection()
	{
		CallCameraFunction((cameraComp) => cameraComp.DetachForceSecondaryTargetObject());
	}
	
	/// <summary>
	/// Calls the camera function.
	/// </summary>
	/// <param name="OnCameraAction">On camera action.</param>
	private void CallCameraFunction(System.Action<CameraComponent> OnCameraAction)
	{
		// If no camera is found, the action is skipped and the search is tried again on the next
		// call.
		if (cameraComponent == null) {
			cameraComponent = CameraUtil.FindCameraComponent();
		}
		if (cameraComponent != null) {
			OnCameraAction(cameraComponent);
		}
	}
}
