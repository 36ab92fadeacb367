/*
 * Lets the player preview face, hair style and hair color choices and then hands them to a
 * confirmation window. Open first requests fresh avatar item data behind a waiting dialog and
 * shows the window only when the data arrives; on error it returns to the equipment top menu
 * instead. Initialization subscribes to model events, fills the labels, builds PreviewModelData
 * from the selected character and spawns one button per gender-matching avatar item, and Closed
 * tears this down. Selection handlers edit PreviewModelData and set a reload flag that Update
 * consumes, so the preview is rebuilt at most once per frame.
 */
using UnityEngine;
using System;
using Griffon.Models;
using Solleren.Griffon.Network;
using System.Collections.Generic;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public class SwitchAvatarPartsWindow : WindowBase
{
	/// <summary> 表示用モデル </summary>
	[SerializeField]
	private UIViewModelEdit viewModelEdit = null;

	[SerializeField]
	private UILabel NameLabel = null;

	[SerializeField]
	private UILabel StoneLabel = null;
	
	[SerializeField]
	private UILabel MoneyLabel = null;

	[SerializeField]
	private UILineUp FaceButtonRoot = null;

	[SerializeField]
	private UILineUp HairStyleButtonRoot = null;

	[SerializeField]
	private UILineUp HairColorButtonRoot = null;

	[SerializeField]
	private RadioButtonControl[] RadioControllers = null;

	[SerializeField]
	private GameObject FaceButtonPrefab = null;

	[SerializeField]
	private GameObject HairStyleButtonPrefab = null;

	[SerializeField]
	private GameObject HairColorButtonPrefab = null;

	[SerializeField]
	private GameButton BackButton = null;

	[SerializeField]
	private GameObject filterItemList = null;

	[SerializeField]
	private UIDraggablePanelScroller FaceScroller = null;

	[SerializeField]
	private UIDraggablePanelScroller HairStyleScroller = null;

	[SerializeField]
	private UIDraggablePanelScroller HairColorScroller = null;

	/// <summary>
	/// Holds every spawned part button across all three lineups. Lookups by part plus IsSelected or
	/// IsNowPart search this list, and DeleteAllButton empties it.
	/// </summary>
	private List<UIAvatarPartItemButton> PartButtonList = new List<UIAvatarPartItemButton>();

	/// <summary> 編集中のデータ </summary>
	private PreviewModelData viewModelData;

	/// <summary> モデルをリロードする </summary>
	private bool requestModelReload;

	void Start ()
	{
	}

	void Update ()
	{
		// Consumes the flag set by RequestUpdateViewModel, so several changes within one frame
		// lead to a single MakeViewModel call.
		UpdateViewModel();
	}

	/// <summary>
	/// ウインドウの初期化処理
	/// </summary>
	private void InitializeWindow()
	{
		// These subscriptions pair with the removals in FinalizeWindow. Both events refresh the
		// labels, and avatar item changes also refresh the existing buttons.
		AvatarItemModel.Get().OnChange += OnUpdateAvatarItemModel;
		UserInfoModel.Get().OnChange += OnUpdateUserInfoModel;

		UpdateViewItems();
		// The preview data is created here but drawn only on the next Update, when the reload flag
		// is read.
		InitializeViewModel();
		InitializeButtonStatus();
	}

	/// <summary>
	/// ウインドウの破棄処理
	/// </summary>
	private void FinalizeWindow()
	{
		AvatarItemModel.Get().OnChange -= OnUpdateAvatarItemModel;
		UserInfoModel.Get().OnChange -= OnUpdateUserInfoModel;

		// Destroying the spawned buttons means a later open rebuilds them from scratch.
		DeleteAllButton();
	}


	/// <summary>
	/// 開く
	/// </summary>
	public override void Open()
	{
		// base.Open is deferred to OnAvataItemUpdateComplete, so the window appears only after the
		// avatar item data has been refreshed.
		SendAvatarItemUpdate();
	}

	/// <summary>
	/// 閉じた時の処理
	/// </summary>
	protected override void Closed ()
	{
		base.Closed ();
		FinalizeWindow();
	}

	/// <summary> アバターアイテムアップデートリクエスト </summary>
	private void SendAvatarItemUpdate()
	{
		AvatarItemModel.Get().RequestAvatarItemUpdate(OnAvataItemUpdateComplete, OnAvataItemUpdateError);
		CommunicationWaiting.OpenWnd();
	}

	/// <summary> アバターアイテムアップデートコールバック </summary>
	private void OnAvataItemUpdateComplete(AvatarItemModel model)
	{
		CommunicationWaiting.CloseWnd();
		InitializeWindow();
		// Initialization runs before base.Open so the labels, preview data and buttons are ready
		// when the window shows.
		base.Open();
	}

	private void OnAvataItemUpdateError()
	{
		CommunicationWaiting.CloseWnd();
		// On failure the window closes without initializing, and OnClose opens the equipment top
		// menu.
		OnClose();
	}


	/// <summary>
	/// アバターアイテムのモデルが更新されたときのコールバック
	/// </summary>
	/// <param name="model">モデル</param>
	private void OnUpdateAvatarItemModel(AvatarItemModel model)
	{
		// Buttons are updated in place instead of rebuilt, which keeps the current selection and
		// lineup positions.
		RefreshAllButtonStatus();
		UpdateViewItems();
	}

	/// <summary>
	/// ユーザー情報更新
	/// </summary>
	/// <param name="model">モデル</param>
	private void OnUpdateUserInfoModel(UserInfoModel model)
	{
		UpdateViewItems();
	}

	/// <summary>
	/// 表示更新
	/// </summary>
	private void UpdateViewItems()
	{
		UserInfoModel user = UserInfoModel.Get();

		NameLabel.text = user.GetSelectedCharacter().Name;
		StoneLabel.text = user.Cp.ToString();
		MoneyLabel.text = user.Gold.ToString();
	}

	private void InitializeButtonStatus()
	{
		// Clearing first stops a second run from duplicating buttons.
		DeleteAllButton();

		CharacterInfo charaInfo = UserInfoModel.Get().GetSelectedCharacter();
		AvatarItemModel model = AvatarItemModel.Get();

		//所持アイテム
		List<Int32> hasIDs = model.HasAvatarItems;

		//現在装備の着衣状況
		List<Int32> nowSetParts = model.GenerateNowPartList();


		//今の性別の、すべてのAvatarItemを取得
		List<GriffonData.AvatarItemTableData> allList = AvatarItemTableHelper.GetAvatarItemList();
		foreach(GriffonData.AvatarItemTableData data in allList )
		{
			// Items of the other gender are skipped; the enum is cast to Int32 to compare with
			// CharacterInfo.Gender.
			if (charaInfo.Gender != (Int32)data.gender)
			{
				continue;
			}
			// Free-for-first is asked per part, so every item of one part gets the same flag.
			GenerateButton(data, model.IsFreeForFirst(data.part), hasIDs, nowSetParts);
		}

		// Each lineup calls OnLineupRepositionEnd once laid out, and only then are the button
		// positions final enough to scroll to the selected one.
		FaceButtonRoot.RequestReposition(OnLineupRepositionEnd);
		HairStyleButtonRoot.RequestReposition(OnLineupRepositionEnd);
		HairColorButtonRoot.RequestReposition(OnLineupRepositionEnd);

		// ラジオボタンの初期化
		for (int i = 0; i < this.RadioControllers.Length; ++i)
		{
			this.RadioControllers[i].RequestRefresh();
		}
	}

	/// <summary>
	/// ボタン追加完了コールバック
	/// </summary>
	private void OnLineupRepositionEnd(UILineUp lineup)
	{
		// The lineup decides which scroller and part to adjust; any other lineup is ignored.
		if (lineup.Equals(FaceButtonRoot))
		{
			ResetDraggablePanelPosition(FaceScroller, AVATAR_PART.FACE);
		}
		else if (lineup.Equals(HairStyleButtonRoot))
		{
			ResetDraggablePanelPosition(HairStyleScroller, AVATAR_PART.HAIRSTYLE);
		}
		else if (lineup.Equals(HairColorButtonRoot))
		{
			ResetDraggablePanelPosition(HairColorScroller, AVATAR_PART.HAIRCOLOR);
		}
	}

	/// <summary>
	/// 現在の選択ボタンを基準に、DraggablePanelのポジション位置を修正する
	/// </summary>
	private void ResetDraggablePanelPosition(UIDraggablePanelScroller scroller, AVATAR_PART part)
	{
		Vector3 resetPos;
		// With no selected button for the part, the panel stays where it is.
		if (GetButtonLocalPosition(part, out resetPos))
		{
			scroller.MovePos(resetPos);
		}
	}

	/// <summary>
	/// 指定Partの、今回選んでいるボタンのローカル位置を取得する
	/// </summary>
	private bool GetButtonLocalPosition(AVATAR_PART part, out Vector3 position)
	{
		// Takes the first button of this part that is selected; its local position inside the
		// lineup becomes the scroll target.
		UIAvatarPartItemButton selected_button = PartButtonList.Find((item) => (item.AvatarItemData.part == part && item.IsSelected()));
		if (selected_button == null)
		{
			position = Vector3.zero;
			return false;
		}
		position = selected_button.transform.localPosition;
		return true;

	}

	/// <summary>
	/// 生成したボタンを削除
	/// </summary>
	private void DeleteAllButton()
	{
		PartButtonList.ForEach((button) => GameObject.Destroy(button.gameObject));
		PartButtonList.Clear();
	}

	/// <summary>
	/// ボタンの生成
	/// </summary>
	/// <param name="avatarData">生成するボタンの対象となるデータ</param>
	/// <param name="isFreeForFirstPart">初回無料の部位かどうか</param>
	/// <param name="nowSetItems">現在設定しているアイテム達</param>
	private void GenerateButton(GriffonData.AvatarItemTableData avatarData, bool isFreeForFirstPart, List<Int32> hasItems, List<Int32> nowSetItems)
	{
		GameObject generateToButton = null;
		UILineUp targetLineup = null;
		
		//Buttonインスタンスの生成
		if (avatarData.part == AVATAR_PART.FACE)
		{
			generateToButton = FaceButtonPrefab;
			targetLineup = FaceButtonRoot;
		}
		else if(avatarData.part == AVATAR_PART.HAIRSTYLE)
		{
			generateToButton = HairStyleButtonPrefab;
			targetLineup = HairStyleButtonRoot;
		}
		else if(avatarData.part == AVATAR_PART.HAIRCOLOR)
		{
			generateToButton = HairColorButtonPrefab;
			targetLineup = HairColorButtonRoot;
		}
		else
		{
			// Parts other than face, hair style and hair color get no button and are only logged.
			Logger.Error("SwitchAvatarPartsWindow : ButtonItemList Not Found : " + avatarData.part.ToString());
			return;
		}
		
		//Buttonインスタンスの生成
		GameObject instancedButton = GameObject.Instantiate(generateToButton) as GameObject;

        UIAvatarPartItemButton avataItemButton = instancedButton.GetComponent<UIAvatarPartItemButton>();
		avataItemButton.UpdateButtonStatus(avatarData, isFreeForFirstPart, hasItems, nowSetItems);
		// The item currently worn starts selected, so an untouched window keeps the present look.
		avataItemButton.SetSelect(avataItemButton.IsNowPart());
		PartButtonList.Add(avataItemButton);

		Transform buttonObject = avataItemButton.transform;
		// Assigning Transform.parent keeps the world transform, so local position and scale are
		// reset afterwards and the lineup's reposition then places the button.
		buttonObject.parent = targetLineup.transform;
		buttonObject.localPosition = Vector3.zero;
		buttonObject.localScale = Vector3.one;
	}

	/// <summary>
	/// 情報を保有している全てのボタンの状態を更新
	/// </summary>
	private void RefreshAllButtonStatus()
	{
		AvatarItemModel model = AvatarItemModel.Get();
		//所持アイテム
		List<Int32> hasItems = model.HasAvatarItems;

		//現在装備の着衣状況
		List<Int32> nowSetParts = model.GenerateNowPartList();

        // The owned and worn lists are built once and shared by every button update.
        PartButtonList.ForEach((item) => item.UpdateButtonStatus(item.AvatarItemData, model.IsFreeForFirst(item.AvatarItemData.part), hasItems, nowSetParts));
	}

	/// <summary>
	/// ビューモデルの初期化
	/// </summary>
	private void InitializeViewModel()
	{
		CharacterInfo charaInfo = UserInfoModel.Get().GetSelectedCharacter();

		viewModelData = new PreviewModelData();
		viewModelData.SetCharacterInfo(charaInfo);

		RequestUpdateViewModel();
	}
	
	/// <summary>
	/// ビューモデルの更新をリクエストする
	/// </summary>
	private void RequestUpdateViewModel()
	{
		requestModelReload = true;
	}

	/// <summary>
	/// ビューモデルの更新
	/// </summary>
	private void UpdateViewModel()
	{
		if (requestModelReload)
		{
			viewModelEdit.MakeViewModel(viewModelData);

			requestModelReload = false;
		}
	}

	private void OnClose()
	{
        Close();
		// Leaving this screen closes it and then opens the equipment top menu.
		WindowManager.PerformedToCreateAndWindow<UIEquipmentTopMenu>((UIEquipmentTopMenu window) => { WindowBase.OpenWnd(window); }, Window.WindowIndex.EquipmentTopMenu);
	}

	/// <summary>
	/// 名前変更処理
	/// </summary>
	private void OnNameChange()
	{
		// The name label here is refreshed by OnUpdateUserInfoModel when UserInfoModel raises
		// OnChange, not by this call.
		WindowManager.PerformedToCreateAndWindow<ChangeAvatarNameWindow>((ChangeAvatarNameWindow window) => { WindowBase.OpenWnd(window); }, Window.WindowIndex.ChangeAvatarName);
	}
	/// <summary>
	/// やだ…顔イジりたい…ｗ
	/// </summary>
	private void OnSelectFace(GameObject radioButtonControlObject)
	{
		// Passing the field by ref lets OnModelUpdate write the chosen model id straight into the
		// preview data.
		OnModelUpdate(radioButtonControlObject, ref viewModelData.face);
	}

	/// <summary>
	/// 髪型切り替え
	/// </summary>
	private void OnSelectHairStyle(GameObject radioButtonControlObject)
	{
		OnModelUpdate(radioButtonControlObject, ref viewModelData.hairstyle);
	}

	/// <summary>
	/// 髪色切り替え
	/// </summary>
	private void OnSelectHairColor(GameObject radioButtonControlObject)
	{
		OnModelUpdate(radioButtonControlObject, ref viewModelData.haircolor);
	}

	private void OnModelUpdate(GameObject radioButtonControlObject, ref int targetParam)
	{
		// Clicks made while the preview is loading are dropped, not queued.
		if (this.viewModelEdit.NowLoading)
		{
			return;
		}
		
		var partData = this.GetSelectedPartDataFromRadioControll(radioButtonControlObject);
		
		// Reselecting the model already shown does nothing, which avoids a zoom and a reload.
		if(targetParam == (int)partData.model_id)
		{
			return;
		}

		this.viewModelEdit.RequestZoomIn();

		targetParam = (int)partData.model_id;
		RequestUpdateViewModel();
	}
	
	private GriffonData.AvatarItemTableData GetSelectedPartDataFromRadioControll(GameObject radioButtonControlObject)
	{
		// The radio control's active button carries the avatar item data of the chosen part.
		var radioControl = radioButtonControlObject.GetComponent<RadioButtonControl>();
		var activateObject = radioControl.GetActiveButtonObject();
		var control = activateObject.GetComponent<UIAvatarPartItemButton>();
		
		return control.AvatarItemData;
	}

	/// <summary>
	/// 表示切切り替えるボタンクリック
	/// </summary>
	private void OnClickToggleShow()
	{
		WindowManager.PerformedToCreateAndWindow<EquipmentToggleShow>(
			(window) => 
			{
				// Setup runs only when the toggle window is not already open.
				if(!window.IsOpen())
				{
					// filterItemList is shown and the back button locked until OnCloseToggleShow
					// reverses both.
					filterItemList.SetActive(true);
					
					BackButton.SetButtonLock(true);

					// Removing before adding stops a reused window from calling these handlers
					// twice.
					window.ActionOnClosed -= OnCloseToggleShow;
					window.ActionOnClosed += OnCloseToggleShow;

					window.OnChangeFlags -= OnChangeShowEquipmentFlags;
					window.OnChangeFlags += OnChangeShowEquipmentFlags;

					window.IsLockFlags -= IsLockShowEquipmentFlags;
					window.IsLockFlags += IsLockShowEquipmentFlags;
					
					// With server sending disabled, flag changes reach only the local preview
					// through OnChangeShowEquipmentFlags.
					window.SetEnableSendServer(false);
					
					// The window reads its starting flags from the preview data each time it calls
					// this.
					window.GetOriginalFlags = () => { return this.viewModelData.showFlags; };
					
					window.Open();
				}
			}, 
			Window.WindowIndex.EquipmentToggleShow
		);
	}

	private void OnCloseToggleShow(WindowBase window)
	{
		BackButton.SetButtonLock(false);
		filterItemList.SetActive(false);
	}

	private void OnChangeShowEquipmentFlags(UInt32 flags)
	{
		// Unchanged flags skip the reload.
		if (this.viewModelData.showFlags == flags)
		{
			return;
		}

		this.viewModelData.showFlags = flags;
		RequestUpdateViewModel();
	}

	private bool IsLockShowEquipmentFlags()
	{
		// Reports true while the preview is loading and is handed to the toggle window as
		// IsLockFlags.
		return this.viewModelEdit.NowLoading;
	}

	/// <summary>
	/// 着せ替え確認ウインドウを開く
	/// </summary>
	private void OnFixedSwitchItem()
	{
		// All three parts are filled in before Open and RefreshWindow, so the confirmation gets
		// the full before-and-after set.
		WindowManager.PerformedToCreateAndWindow<UIAvatarEditConfirmation>(
			(window) =>
			{
				//それぞれの部位のアイテムを割り振る
				SetFixedItem(AVATAR_PART.FACE, window);
				SetFixedItem(AVATAR_PART.HAIRSTYLE, window);
				SetFixedItem(AVATAR_PART.HAIRCOLOR, window);

				window.Open();
				
				//ウインドウをリフレッシュする
				window.RefreshWindow();
			},
			Window.WindowIndex.AvatarEditConfirmation
		);
	}

	/// <summary>
	/// 着シミュ結果アイテムをセット
	/// </summary>
	private void SetFixedItem(AVATAR_PART part, UIAvatarEditConfirmation window)
	{
		// 現在の物
		UIAvatarPartItemButton nowPartButton = PartButtonList.Find((button)=> (button.AvatarItemData.part == part && button.IsNowPart()));
		// 着替えた物
		UIAvatarPartItemButton selectPartButton = PartButtonList.Find((button)=> (button.AvatarItemData.part == part && button.IsSelected()));
		
		// Each part needs one worn and one selected button in PartButtonList. The selected
		// button's IsBoughtOut value is passed along with both items.
		window.SetItem(nowPartButton.AvatarItemData, selectPartButton.AvatarItemData, selectPartButton.IsBoughtOut());
	}
}
