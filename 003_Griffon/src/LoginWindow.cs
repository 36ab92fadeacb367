/*
 * Runs the title screen login. On open it resets the sub-windows, shows the world selector when
 * settings allow and requests a banner; tapping the background picks a world and starts the login
 * coroutine. isDuringLogin blocks a second login until the failure callback reopens the window.
 * After login and push registration, the next window depends on the user: nickname input when no
 * name is set, character select when characters exist, and otherwise a title event that leads to
 * character making. Debug handlers edit the account name and the stored token.
 */
using UnityEngine;
using System;

public class LoginWindow : WindowBase
{
	[SerializeField]
	UILabel versionLabel = null;
	[SerializeField]
	UILabel connectLabel;
	[SerializeField]
	UIRerms rermsWindow;
	[SerializeField]
	WindowBase loginMenu;
	[SerializeField]
	UITitleMenu titleMenu;

	[SerializeField]
	UITermsLanviNia lanviniaTermsWindow;

	[SerializeField]
	GameObject WorldMenuRoot;
	[SerializeField]
	WindowBase WorldSelectWindow;
	[SerializeField]
	UISprite SelectedWorldSprite;
	[SerializeField]
	string[] WorldSpriteName;

	[SerializeField]
	DebugUIControl debugUIontrol;
	[SerializeField]
	UIInput debugAccountNameInput;
	[SerializeField]
	WindowBase debugAccountNameWnd;
	[SerializeField]
	GameButton debugAccountNameButton;

	[SerializeField]
	UIInput debugTokenInput;
	[SerializeField]
	WindowBase debugTokenInputWnd;
	[SerializeField]
	GameObject debugTokenMenu;

	[SerializeField]
	GameObject GooglePlayGamesButton;
	[SerializeField]
	GameObject GooglePlayGamesButtonPosition;

	/// <summary>
	/// Set when the login coroutine starts; cleared by Open, by TempClose and by the failure
	/// callback.
	/// </summary>
	bool isDuringLogin = false; // ログイン中

	void Start()
	{
		if (versionLabel != null)
		{
			string vip = string.Format("Version - {0} -", GameMainObject.Version.ToIndication);
			versionLabel.text = vip;
		}

		//---背景---
		string path = "";
		path = "UI/Title/Prefab/LoginBackGround";
		GameObject obj = Instantiate(Resources.Load(path)) as GameObject;
		obj.transform.parent = gameObject.transform;
		obj.transform.localScale = Vector3.one;

		// The Google Play Games button is created only where the service reports support, under
		// its anchor object at zero local position.
		if (GooglePlayGamesService.GooglePlayGames.getInstance().IsSupported())
		{
			GameObject googlePlayObj = Instantiate(GooglePlayGamesButton) as GameObject;
			googlePlayObj.transform.parent = GooglePlayGamesButtonPosition.transform;
			googlePlayObj.transform.localScale = Vector3.one;
			googlePlayObj.transform.localPosition = Vector3.zero;
		}
	}

	public override void ReOpen()		// 再度開く
	{
		Open();
	}

	public override void Open()			// ウインドウを開く時に
	{
		// Reopening after a failed login resets the guard so that a new login can start.
		isDuringLogin = false;
		base.Open();

		//AKongの利用規約が有効化されていたら消してやる
		lanviniaTermsWindow.gameObject.SetActive(false);
		rermsWindow.gameObject.SetActive(false);

		WindowBase.OpenWnd(loginMenu); // ログインメニューを開く
		titleMenu.gameObject.SetActive(false);
		debugTokenMenu.SetActive(false);

		if (connectLabel != null)
		{
			connectLabel.text = string.Empty;
		}

		// The world menu is shown only when settings allow a world choice; InitializeWorldUIs runs
		// either way and may open the world selector.
		WorldMenuRoot.SetActive(Griffon.Models.SettingsModel.Get().IsWorldEntranceVisible);
		InitializeWorldUIs();
		DebugUIControl.updateVisible( debugUIontrol ) ;
		
		GameMainObject.GetInstance().NoahHandle.RequestBannerOpen();
	}

	public override void Close()
	{
		TempClose();
		base.Close();
	}

	public void TempClose()
	{
		isDuringLogin = false;

		// The typed debug account name is saved only while its window is open, before that window
		// is closed below.
		if (debugAccountNameWnd.IsOpen())
		{
			Griffon.Models.AccountModel.Get().DebugAccountName = debugAccountNameInput.text;
		}

		WindowBase.CloseWnd(loginMenu); // ログインメニューを閉じる
		WindowBase.CloseWnd(debugAccountNameWnd);
		rermsWindow.gameObject.SetActive(false);
		GameMainObject.GetInstance().NoahHandle.RequestBannerClose();
	}

	private void InitializeWorldUIs()
	{
		// With no world chosen yet, the selector opens so the player can pick one; otherwise the
		// current choice is drawn.
		if (Griffon.Models.AccountModel.Get().SelectedWorld == GameMainObject.Worlds.None)
		{
			WorldSelectWindow.Open();
		}
		else
		{
			UpdateSelectedWorld();
		}
	}

	private void UpdateSelectedWorld()
	{
		// Only W1 and W2 map to sprite names, at indices 0 and 1 of WorldSpriteName, so the array
		// needs at least two entries; other values leave the sprite unchanged.
		switch (Griffon.Models.AccountModel.Get().SelectedWorld)
		{
		case GameMainObject.Worlds.W1: SelectedWorldSprite.spriteName = WorldSpriteName[0]; break;
		case GameMainObject.Worlds.W2: SelectedWorldSprite.spriteName = WorldSpriteName[1]; break;
		}
		SelectedWorldSprite.MakePixelPerfect(); // 技術的な話: スプライトの名前を変えただけでは、サイズが変わらない
	}

	private void OnSelectWorld(GameMainObject.Worlds select)
	{
		// Picking a different world resets all models in the database; choosing the same world
		// again keeps them.
		if (Griffon.Models.AccountModel.Get().SelectedWorld != select)
		{
			Griffon.Models.Database.GetInstance().ResetModelAll();	// ワールドが変わったので、前のワールドの情報を削除する
		}
		Griffon.Models.AccountModel.Get().SelectedWorld = select;
		WorldSelectWindow.Close();
		UpdateSelectedWorld();
		UpdateDebugInfo();
	}

	private void OnClickWorld1()
	{
		OnSelectWorld(GameMainObject.Worlds.W1);
	}

	private void OnClickWorld2()
	{
		OnSelectWorld(GameMainObject.Worlds.W2);
	}

	private void OnClickWorldSelect()
	{
		if (!WorldSelectWindow.IsOpen())
		{
			WorldSelectWindow.Open();
		}
	}

	private void OnClickBackGround()
	{
		// Without the world entrance, and also when no world is chosen, login goes to W1.
		if (!Griffon.Models.SettingsModel.Get().IsWorldEntranceVisible)
		{
			StartLogin(GameMainObject.Worlds.W1);
			return;
		}
		GameMainObject.Worlds selected = Griffon.Models.AccountModel.Get().SelectedWorld;
		if (selected == GameMainObject.Worlds.None)
		{
			StartLogin(GameMainObject.Worlds.W1);
		}
		else
		{
			StartLogin(selected);
		}
	}

	private void StartLogin(GameMainObject.Worlds world)
	{
		// The world and access point are updated before the double-start check, so a tap during a
		// login still changes the stored world.
		Griffon.Models.AccountModel.Get().SelectedWorld = world;
		GameMainObject.GetInstance().UpdateAccessPoint(GameMainObject.GetInstance().StartupAccessPoint, world);

		if (isDuringLogin)
		{
			// 二重起動防止
			return;
		}
		OnDebugAccountNameSubmit();	// ログイン前に保存しておく
		TempClose();
		// Set after TempClose, which clears it; the reverse order would leave the guard off during
		// the login.
		isDuringLogin = true;
		// LoginProcess takes a success callback and a failure callback; on failure the window
		// reopens and the guard is released so the player can retry.
		StartCoroutine(Griffon.Models.AccountModel.LoginProcess(() =>
		{
			GameMainObject.GetInstance().ClearPushNotification();
			// The next window is chosen only after push notification registration calls back.
			GameMainObject.GetInstance().RegisterPushNotification(() =>
			{
				var user_info = Griffon.Models.UserInfoModel.Get();
				bool is_exist_user_name = string.IsNullOrEmpty(user_info.Name) == false;

				if (is_exist_user_name == false)
				{
					WindowManager.CreateAndOpen(Window.WindowIndex.NicknameInput);
				}
				else if (user_info.CharacterList.Count > 0)
				{
					WindowManager.CreateAndOpen(Window.WindowIndex.CharacterSelect);
				}
				else
				{
					// A user with a name but no characters gets the title event; its result sets
					// character make slot 1 and opens simple character making.
					EventTrigger trigger = new EventTrigger();
					trigger.OnResult = () =>
					{
						//最初のストーリーを再生
						user_info.CharacterMakeSlot = 1;
						WindowManager.CreateAndOpen(Window.WindowIndex.SimpleCharacterMake);
					};
					EventTriggerExtensions.Event_Title_GoToCharacterMake(trigger);
				}
			});
		}, () =>
		{
			Open(); // また開く。
			isDuringLogin = false;
		}));
	}

	void OnClickNews()
	{
		WindowManager.CreateAndOpen(Window.WindowIndex.News);
	}

	void ShowMaintenanceNews()
	{
		WindowManager.CreateAndOpen(Window.WindowIndex.CampaignNews);
	}

	void OnTakeOverThePlayer(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UITakeOverThePlayer>((wnd)=>
		{
			WindowBase.OpenWnd(wnd);
			
		}, Window.WindowIndex.TakeOverThePlayer );
	}

	void OnDebugLogin(GameObject gameobject)
	{
		bool debugFlag = true;

		Griffon.Models.AccountModel m = Griffon.Models.AccountModel.Get();
		// XOR with true flips the debug login flag on each call.
		m.IsDebugLogin = m.IsDebugLogin ^ debugFlag;

		UpdateDebugInfo();
	}

	void UpdateDebugInfo()
	{
	}

	void OnDebugAccountNameSubmit()
	{
		Griffon.Models.AccountModel m = Griffon.Models.AccountModel.Get();
		m.DebugAccountName = debugAccountNameInput.text;
	}

	void OnDebugTokenDelete(GameObject gameobject)
	{
		CommonDialog.Open_OkCancel("Delete the account token really?", () =>
		{
			Griffon.Models.AccountModel.Get().AccountInfo.Reset();
			UpdateDebugInfo();
		}, null);
	}

	void OnDebugTokenSubmit()
	{
		debugTokenInput.text = debugTokenInput.text;
	}

	void OnDebugTokenOverWrite(GameObject gameobject)
	{
		OnDebugTokenSubmit();
		// The token is written to account info only from the OK callback; the cancel callback is
		// null.
		CommonDialog.Open_OkCancel("I will overwrite the token. Are you sure?\n\n" + debugTokenInput.text, () =>
		{
			Griffon.Models.AccountModel.Get().AccountInfo.Write(debugTokenInput.text);
			UpdateDebugInfo();
		}, null);
	}

	void OnDebugTokenCopy(GameObject gameobject)
	{
		NGUITools.clipboard = debugTokenInput.text;
	}

	void OnDebugTokenPaste(GameObject gameobject)
	{
		debugTokenInput.text = NGUITools.clipboard;
	}

	void OnDebugTokenInputMenu(GameObject gameobject)
	{
		if (debugTokenInputWnd.IsOpen())
		{
			WindowBase.CloseWnd(debugTokenInputWnd);
		}
		else
		{
			WindowBase.OpenWnd(debugTokenInputWnd);
		}
	}

	void OnTitleMenu()
	{
		WindowBase.OpenWnd(titleMenu);
	}

	void OnClickRerms()
	{
		rermsWindow.WebURL = UIWebView.GetUrl(UIWebView.UrlType.Help);
		rermsWindow.Open();
	}
}
