using System;
using UnityEngine;
using Game.NewResources;

/// <summary>
/// 対戦メニュー: モード選択、部屋一覧、部屋作成、戦績の子ウィンドウを一度に一つだけ開く
/// (NPC 対戦はクエストの NPC 対戦エリアを開く)
/// </summary>
public class UIVsMenu : WindowBase
{
	public enum VsDisplayType
	{
		Top,
		ModeSelect,
		RoomList,
		RoomMake,
		VsRecord,
		NpcBattleQuest,
	}

	public VsDisplayType DisplayType { get; set; }

	private UIVsModeSelect modeSelect;
	private UIVsRoomList roomList;
	private UIVsRoomMake roomMake;
	private UIVsRecord record;

	private void Awake()
	{
		DisplayType = VsDisplayType.ModeSelect;
	}

	public override void Open()
	{
		ManageOpen();
		OpenByType(DisplayType);
	}

	public override void Close()
	{
		ManageClose();
		CloseTheOther(null);
	}

	/// <summary>
	/// 閉じたメニューを type の画面で開き直す
	/// </summary>
	public void OpenByReturn(VsDisplayType type)
	{
		DisplayType = type;
		WindowBase.OpenWnd(this);
	}

	/// <summary>
	/// 要求された画面に切り替える (Top と RoomList はどちらも部屋一覧)
	/// </summary>
	public void OpenByType(VsDisplayType type)
	{
		DisplayType = type;
		switch (type)
		{
		case VsDisplayType.ModeSelect:
			WindowGenerator.WindowResourceAction<UIVsModeSelect>(c => modeSelect = c, OpenOnly, modeSelect, ResourceID.VsModeSelect, gameObject);
			break;
		case VsDisplayType.Top:
		case VsDisplayType.RoomList:
			WindowGenerator.WindowResourceAction<UIVsRoomList>(c => roomList = c, OpenOnly, roomList, ResourceID.VsRoomList, gameObject);
			break;
		case VsDisplayType.RoomMake:
			WindowGenerator.WindowResourceAction<UIVsRoomMake>(c => roomMake = c, OpenOnly, roomMake, ResourceID.VsRoomMake, gameObject);
			break;
		case VsDisplayType.VsRecord:
			WindowGenerator.WindowResourceAction<UIVsRecord>(c => record = c, OpenOnly, record, ResourceID.VsRecord, gameObject);
			break;
		case VsDisplayType.NpcBattleQuest:
			CloseTheOther(null);
			WindowManager.PerformedToCreateAndWindow<NpcBattleQuestArea>((window) =>
			{
				window.Open();
			}, Window.WindowIndex.NpcBattleQuestArea);
			break;
		}
	}

	/// <summary>
	/// wnd 以外を閉じてから wnd を開く
	/// </summary>
	private void OpenOnly(WindowBase wnd)
	{
		CloseTheOther(wnd);
		WindowBase.OpenWnd(wnd);
	}

	private void CloseTheOther(WindowBase wnd)
	{
		foreach (WindowBase window in new WindowBase[] { modeSelect, roomList, roomMake, record })
		{
			if (window != null && window != wnd)
			{
				CloseWnd(window);
			}
		}
	}

	/// <summary>
	/// 対戦メニューを (なければ作って) action に渡す
	/// </summary>
	public static void Get(Action<UIVsMenu> action)
	{
		WindowManager.PerformedToCreateAndWindow<UIVsMenu>(window => action.Invoke(window), Window.WindowIndex.VsMenu);
	}
}
