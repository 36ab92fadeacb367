/*
 * Lets the player rename the entries of the game config's PresetList through a paged list of
 * buttons and a separate text-edit window. Opening shows the list window, whose opened callback
 * rebuilds the list. Picking an entry swaps to the edit window with the entry's text in the input.
 * Confirming writes the text back to PresetList at the entry's stored index and flags the config
 * for writing. The page field, set by the page buttons, selects which slice of presets the pooled
 * buttons display.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Game.NewResources;
using Griffon;

public class UIOptionEditPreset : WindowBase
{

	[SerializeField] private List<UICommonSelectListButton> itemList;

	[SerializeField] private UILineUp lineUp;

	[SerializeField] private UIDraggablePanel dragPanel;

	[SerializeField] private WindowBase listWnd;
	[SerializeField] private WindowBase editWnd;

	[SerializeField]
	private UIInput input;

	[SerializeField]
	private ChangePageBtn pageBtn;
	[SerializeField] private int pageItemMax = 10;

	UICommonSelectListButton selectListItem;

	public Action<UIOptionEditPreset> NotifyClose = null;

	public override void Open()
	{
		ManageOpen();

		// The list is filled only after listWnd has finished opening, through this callback; Close
		// clears the callback again.
		listWnd.ActionOnOpened = (window) =>
		{
			this.UpdatePrefixList();
		};
		OpenWnd(listWnd);

		// Pooled buttons start hidden, and UpdateList reopens only the ones needed for the current
		// page.
		foreach (var item in itemList)
		{
			item.gameObject.SetActive(false);
		}
		UIUtility.ResetPanelPosition(dragPanel.panel);
	}

	protected override void Opened()
	{
		base.Opened();
	}

	public override void Close()
	{
		listWnd.ActionOnOpened = null;
		editWnd.ActionOnOpened = null;

		selectListItem = null;
		NotifyClose = null;

		ManageClose();

		CloseWnd(listWnd);
		CloseWnd(editWnd);
	}

	private void Awake()
	{
		if (pageBtn != null)
		{
			pageBtn.OnPageChange += OnPageChange;
		}

		// Children stay inactive until Open activates the windows.
		gameObject.SetActiveForChildren(false);
	}

	private void OnDestroy()
	{
		if (pageBtn != null)
		{
			pageBtn.OnPageChange -= OnPageChange;
		}
		NotifyClose = null;
		selectListItem = null;
	}

	/// <summary>
	/// Prefix一覧を最新化する
	/// </summary>
	private void UpdatePrefixList()
	{
		List<string> list = Config.GetGameConfig().PresetList;
		int num = list.Count;
		// Buttons are added until there is one per preset in the whole list, not one per page. For
		// example, 3 buttons and 5 presets give add_num 2.
		int add_num = num - itemList.Count;

		if (0 < add_num)
		{
			// 追加処理
			int index = itemList.Count + 1;

			// New buttons are numbered from itemList.Count + 1, so with 3 existing buttons each is
			// set up with 4 + i. The list is refreshed through the second callback rather than
			// straight away.
			ResourceUIGenerator.Add(gameObject)
				.Setup(
					delegate(GameObject prefab, int i)
					{
						UICommonSelectListButton item = prefab.GetComponent<UICommonSelectListButton>();
						item.Setup(dragPanel, index + i);
						item.OnSelect += OnItemSelect;
						itemList.Add(item);
						prefab.SetActive(false);
					},
					delegate(string obj) {UpdateList(list);},
					ResourceID.OptionEditPresetListItem,
					add_num,
					lineUp.gameObject
					);
		}
		else
		{
			// そのまま更新
			UpdateList(list);
		}
	}

	private void UpdateList(List<string> list)
	{
		int i = 0;
		int num = itemList.Count;
		PageInfo info = new PageInfo();
		info.Update(list.Count, page, pageItemMax);
		info.UpdatePageBtn(pageBtn);

		// Buttons are filled in order across the slice PageInfo computes for this page. item.Index
		// keeps the preset's position in the full list, so edits land in the right entry. If there
		// are fewer buttons than the slice needs, the loop stops early.
		for(int j = info.DispStart; j < info.DispEnd; ++j)
		{
			if(num <= i)
			{
				break;
			}
			UICommonSelectListButton item = itemList[i];
			item.ButtonText = list[j];
			item.Index = j;
			OpenWnd(item);
			++i;
		}
		// Buttons not used on this page are closed.
		for(; i < num; ++i)
		{
			CloseWnd(itemList[i]);
		}

		lineUp.Reposition();

		UIUtility.ResetPanelPosition(dragPanel.panel);
	}

	private void OnItemSelect(UIListItemBase item)
	{
		UICommonSelectListButton select_button = item as UICommonSelectListButton;

		selectListItem = select_button;

		CloseWnd(listWnd);
		OpenWnd(editWnd);

		input.text = select_button.ButtonText;
	}

	private void OnBack(GameObject gameobject)
	{
		if ( NotifyClose != null )
		{
			NotifyClose(this);
		}
		else
		{
			Close();
		}
	}

	private void OnEditClose(GameObject gameobject)
	{
		CloseWnd(editWnd);
		OpenWnd(listWnd);

		selectListItem = null;
	}

	private void OnEditDecision(GameObject gameobject)
	{
		// Without a selected entry there is nothing to write back, so the decision does nothing.
		if (selectListItem == null)
		{
			return;
		}

		// NGワードのチェック
		OnSubmitPreset();
		// The input has just been replaced by AnalysisNGWord's result. Any text containing "**" is
		// rejected with a dialog, and the edit window stays open.
		if (IsNGWord(input.text))
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(69, 1000), null);
			return;
		}

		selectListItem.ButtonText = input.text;
		// The stored index is the entry's position in PresetList, set in UpdateList.
		Config.GetGameConfig().PresetList[selectListItem.Index] = input.text;
		Config.GetGameConfig().WriteRequest = true;
		OnEditClose(gameobject);
	}

	public static bool IsNGWord(string word)
	{
		// Returns true when the text contains "**" anywhere; a null word throws
		// NullReferenceException.
		return (0 <= word.IndexOf("**"));
	}

	private void OnSubmitPreset()
	{
		input.text = NgwordTableHelper.AnalysisNGWord(input.text);
	}

	#region ページャー
	private int page;

	public void OnPageChange(uint page_index)
	{
		// Switching page rebuilds the list through the same path as opening, so new buttons are
		// created if presets were added meanwhile.
		page = (int)page_index;
		UpdatePrefixList();
	}
	#endregion
}
