/*
 * Hosts the options menu: a top page plus several sub-pages, of which only one is open at a time.
 * OpenByType is the single switch point: it loads or reuses the sub-page window, points its
 * NotifyClose at OnBackButton, closes every other page through CloseTheOther and records the new
 * DisplayType. OnBackButton uses that recorded type either to return from a sub-page to the top
 * page or to close the whole menu. While the menu is open, notification polling is turned off;
 * closing turns polling back on and writes the game config.
 */
using System;
using UnityEngine;
using Game.NewResources;

public class UIOptionMenu : WindowBase
{

	public enum OptionDisplayType
	{
		TopMenu,
		EditPrefix,
		Sound,
		InviteCode,
		PushNotification,
		PlayerSetting,
		RecordVideo,
	}

	public OptionDisplayType DisplayType { get; set; }

	[SerializeField] private UIOptionTop topMenu;
	[SerializeField] private WindowBase filter;

	private UIOptionEditPreset editPreset;
	private UIOptionSound sound;
	private UIOptionPushNotification pushNotification;
	private UIOptionPlayerSettings playerSettings;
	private UIOptionRecordVideo recordVideo;
	[SerializeField] private GameObject RecordVideoButton;

	public Action OnOptionBattleExit;

	private void Awake()
	{
		// On devices without recording support, the record-video entry is removed from the top
		// page entirely.
		if (!Griffon.Models.RecordVideoModel.Get().IsSupported())
		{
			GameObject.Destroy(RecordVideoButton);
		}

		// DisplayType decides the first page Open shows, so setting it between Awake and Open
		// starts the menu on that sub-page.
		DisplayType = OptionDisplayType.TopMenu;
		gameObject.SetActiveForChildren(false);
	}

	public override void Open()
	{
		ManageOpen();
		OpenByType(DisplayType);
		WindowBase.OpenWnd(this.filter);

		Griffon.Models.NotificationModel
			.Get()
			.DisablePolling = true;
	}

	public override void Close()
	{
		ManageClose();
		CloseTheOther(null);
		WindowBase.CloseWnd(this.filter);

		Griffon.Models.NotificationModel
			.Get()
			.DisablePolling = false;

		// The config is written once here, covering settings changed on any sub-page.
		Config.GetGameConfig().Write();
	}

	private void OnDestroy()
	{

	}

	/// <summary>
	/// 要求されたタイプに切り替える
	/// </summary>
	/// <param name="type"></param>
	public void OpenByType(OptionDisplayType type)
	{
		switch (type)
		{
		case OptionDisplayType.TopMenu:
			WindowBase.OpenWnd(topMenu);
			CloseTheOther(topMenu);
			break;
		case OptionDisplayType.EditPrefix:
			// The cached field is passed in with the resource ID. The first callback stores the
			// component in that field. The second wires the back navigation, closes the other
			// pages and opens this one.
			WindowGenerator.WindowResourceAction<UIOptionEditPreset>
			(
				(component) =>
				{
					this.editPreset = component;
				},
				(component) =>
				{
					component.NotifyClose = (obj) =>
					{
						this.OnBackButton(obj.gameObject);
					};
					CloseTheOther(editPreset);
					WindowBase.OpenWnd(component);
				},
				editPreset,
				ResourceID.OptionEditPreset,
				gameObject
			);
			break;

		case OptionDisplayType.Sound:
			WindowGenerator.WindowResourceAction<UIOptionSound>
			(
				(component) =>
				{
					this.sound = component;
				},
				(component) =>
				{
					component.NotifyClose = (obj) =>
					{
						this.OnBackButton(obj.gameObject);
					};
					CloseTheOther(sound);
					WindowBase.OpenWnd(component);
				},
				sound,
				ResourceID.OptionSound,
				gameObject
			);
			break;

		case OptionDisplayType.PushNotification:
			WindowGenerator.WindowResourceAction<UIOptionPushNotification>
			(
				(component) =>
				{
					this.pushNotification = component;
				},
				(component) =>
				{
					component.NotifyClose = (obj) =>
					{
						this.OnBackButton(obj.gameObject);
					};
					CloseTheOther(pushNotification);
					WindowBase.OpenWnd(component);
				},
				pushNotification,
				ResourceID.OptionPushNotification,
				gameObject
			);
			break;

		case OptionDisplayType.PlayerSetting:
			// The player-settings page comes from WindowManager by window index, so storing,
			// wiring and opening all happen in one callback.
			WindowManager.PerformedToCreateAndWindow<UIOptionPlayerSettings>
			(
				(component) =>
				{
					this.playerSettings = component;
					component.NotifyClose = (obj) =>
					{
						this.OnBackButton(obj.gameObject);
					};
					CloseTheOther(playerSettings);
					WindowBase.OpenWnd(component);
				},
				Window.WindowIndex.OptionPlayerSettings
			);
			break;

		case OptionDisplayType.RecordVideo:
			WindowGenerator.WindowResourceAction<UIOptionRecordVideo>
			(
				(component) =>
				{
					this.recordVideo = component;
				},
				(component) =>
				{
					// Opened from this menu, the recording page is told it cannot record, and the
					// recording state passed to its NotifyClose is ignored.
					component.CanRecordVideo = false;
					component.NotifyClose = (obj, isRecording) =>
					{
						this.OnBackButton(obj.gameObject);
					};
					CloseTheOther(recordVideo);
					WindowBase.OpenWnd(component);
				},
				recordVideo,
				ResourceID.OptionRecordVideo,
				gameObject
			);
			break;

		}
		// DisplayType is updated even for types with no case. For example, InviteCode only sets
		// the type; OnBackButton then takes the default branch and closes the menu.
		DisplayType = type;
	}

	/// <summary>
	/// 指定されたウィンドウ以外を閉じる
	/// </summary>
	/// <param name="wnd"></param>
	private void CloseTheOther(WindowBase wnd)
	{
		// Every cached page is listed, and pages never loaded are still null and skipped. Passing
		// null closes all of them, as Close does.
		var windows = new WindowBase[]
		{
			this.topMenu,
			this.sound,
			this.editPreset,
			this.pushNotification,
			this.playerSettings,
			this.recordVideo
		};

		int count = 0;
		foreach (var window in windows)
		{
			if (windows[count] != null
				&& windows[count] != wnd
			   )
			{
				CloseWnd(window);
			}
			++count;
		}
	}

	public void OnBackButton(GameObject gameobject)
	{
		// Every sub-page type goes back to the top page; TopMenu, InviteCode and any other value
		// close the menu.
		switch (DisplayType)
		{
		case OptionDisplayType.EditPrefix:
		case OptionDisplayType.Sound:
		case OptionDisplayType.PushNotification:
		case OptionDisplayType.PlayerSetting:
		case OptionDisplayType.RecordVideo:
			OpenByType(OptionDisplayType.TopMenu);
			break;
		default:
			Close();
			break;
		}
	}

	private void OnEditPreset(GameObject gameobject)
	{
		OpenByType(OptionDisplayType.EditPrefix);
	}

	private void OnSound(GameObject gameobject)
	{
		OpenByType(OptionDisplayType.Sound);
	}

	/// <summary>
	/// 招待コードの呼び出し処理
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnInviteCode(GameObject gameobject)
	{
		// The invitation-code confirmation is a separate window, not one of the cached pages. On
		// return it reopens the top page and closes itself, and the top page is closed here while
		// it shows. DisplayType is left unchanged.
		WindowManager.PerformedToCreateAndWindow<UIConfirmInvitationCode>
		(
			(wnd) =>
			{
				wnd.NotifyClose = (component) =>
				{
					this.OpenByType(UIOptionMenu.OptionDisplayType.TopMenu);
					WindowBase.CloseWnd(component);
				};
				WindowBase.OpenWnd(wnd);
			},
			Window.WindowIndex.ConfirmInvitationCode
		);
		CloseWnd(topMenu);
	}

	private void OnPushNotification(GameObject gameobject)
	{
		OpenByType(UIOptionMenu.OptionDisplayType.PushNotification);
	}

	private void OnPlayerSetting(GameObject gameobject)
	{
		OpenByType(UIOptionMenu.OptionDisplayType.PlayerSetting);
	}

	private void OnRecordVideo(GameObject gameObject)
	{
		OpenByType(UIOptionMenu.OptionDisplayType.RecordVideo);
	}

	public static void Get( Action<UIOptionMenu> action )
	{
		// The menu window is obtained by its window index and handed to action.
		WindowManager.PerformedToCreateAndWindow<UIOptionMenu>(
			(window) =>
			{
				action(window);
			}
			, Window.WindowIndex.OptionMenu
		);
	}
}
