using UnityEngine;
using Game.NewResources;
using Griffon.Models;

/// <summary>
/// The option menu over a battle, a standby room or a chat room: it opens the option bar
/// (UIBattleOptionTop) set up for its UserType, whose buttons call the handlers below, and in its
/// place the sub windows the home menu (UIOptionMenu) opens; ExitBattle leaves the battle from it
/// or from the battle menu.
/// </summary>
public class UIBattleOptionMenu : WindowBase
{
	public enum OptionUserType
	{
		Quest,
		PvP,
		StandbyRoom,
		SettingHiddenStandbyRoom,
		ChatRoom,
	}

	[SerializeField] private UIBattleOptionTop optionTop;

	private UIOptionEditPreset editPreset;
	private UIOptionSound sound;
	private UIOptionRecordVideo recordVideo;

	public OptionUserType UserType { get; set; }

	public override void Open()
	{
		optionTop.UserType = UserType;
		base.Open();
		optionTop.Open();
	}

	public override void Close()
	{
		CloseTheOther(null);
		base.Close();
	}

	/// <summary>
	/// 指定されたウィンドウ以外を閉じる
	/// </summary>
	private void CloseTheOther(WindowBase wnd)
	{
		foreach (WindowBase window in new WindowBase[] { optionTop, editPreset, sound, recordVideo })
		{
			if (window != null && window != wnd)
			{
				CloseWnd(window);
			}
		}
	}

	/// <summary>
	/// Opens a sub window in place of the bar, loading it on first use as UIOptionMenu does.
	/// </summary>
	private void OpenSubWindow<T>(T instance, ResourceID id, System.Action<T> create, System.Action<T> setup) where T : WindowBase
	{
		WindowGenerator.WindowResourceAction<T>(create, (component) =>
		{
			setup(component);
			CloseTheOther(component);
			WindowBase.OpenWnd(component);
		}, instance, id, gameObject);
	}

	public void OnBackButton(GameObject gameobject)
	{
		// From a sub window, back returns to the bar; from the bar it closes the whole menu.
		if (optionTop.IsOpen())
		{
			Close();
		}
		else
		{
			CloseTheOther(optionTop);
			WindowBase.OpenWnd(optionTop);
		}
	}

	private void OnEditPreset(GameObject gameobject)
	{
		OpenSubWindow(editPreset, ResourceID.OptionEditPreset, (component) => this.editPreset = component,
			(component) => component.NotifyClose = (obj) => this.OnBackButton(obj.gameObject));
	}

	private void OnSound(GameObject gameobject)
	{
		OpenSubWindow(sound, ResourceID.OptionSound, (component) => this.sound = component,
			(component) => component.NotifyClose = (obj) => this.OnBackButton(obj.gameObject));
	}

	private void OnRecordVideo(GameObject gameObject)
	{
		OpenSubWindow(recordVideo, ResourceID.OptionRecordVideo, (component) => this.recordVideo = component, (component) =>
		{
			// Over a battle the recording may start, and the menu then closes on the battle.
			component.CanRecordVideo = true;
			component.NotifyClose = (obj, isRecording) =>
			{
				if (isRecording)
				{
					Close();
				}
				else
				{
					this.OnBackButton(obj.gameObject);
				}
			};
		});
	}

	/// <summary>
	/// クエストのギブアップ
	/// </summary>
	private void OnExitBattle(GameObject gameobject)
	{
		ExitBattle(this);
	}

	/// <summary>
	/// 降参の提案: the others answer it in VoteSurrender.
	/// </summary>
	private void OnSurrender(GameObject gameobject)
	{
		NetworkManager.SenderCL((sender) => sender.Sendsuggestion_surrender(0));
		Close();
	}

	/// <summary>
	/// ルーム設定: the room master invites into the room's quest.
	/// </summary>
	private void OnRoomSetting(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIQuestRoomSetting>(wnd => {
			wnd.QuestID = UserInfoModel.Get().WebRoomInfo.MasterQuestId;
			OpenWnd(wnd);
		}, Window.WindowIndex.QuestRoomSetting);
	}

	/// <summary>
	/// Gives the battle up: a quest sends its retire, a PvP battle is just left. The window it was
	/// asked from, if any, closes first.
	/// </summary>
	public static void ExitBattle(WindowBase from)
	{
		WindowBase.CloseWnd(from);
		BattleScene battleScene = MonoInstance<BattleScene>.GetInstance();
		if (battleScene != null)
		{
			battleScene.OnBattleGiveup();
		}
	}
}
