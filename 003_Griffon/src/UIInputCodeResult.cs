/*
 * Result window for an entered code. It shows one reward as an equipment item, a stack item, CP or
 * gold, each with its own icon and a name line. SetInfo clears every label and passes null to each
 * setter, which hides all four icons. PlayResult creates the window, lets the caller fill it,
 * opens it, and yields until it is closed.
 */
using System;
using System.Collections;
using UnityEngine;

public class UIInputCodeResult : WindowBase
{
	[SerializeField]
	private UIItemIconRoot equipItemIconRoot;

	[SerializeField]
	private UIStackItemIconRoot stackItemIconRoot;

	[SerializeField]
	private UISprite cpIcon;

	[SerializeField]
	private UISprite goldIcon;

	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UILabel countLabel;

	[SerializeField]
	private UILabel titleLabel;

	[SerializeField]
	private UILabel confirmLabel;

	public void SetInfo()
	{
		nameLabel.text = String.Empty;
		countLabel.text = String.Empty;
		titleLabel.text = String.Empty;
		confirmLabel.text = String.Empty;

		SetEquipItem(null);
		SetStackItem(null, null);
		SetCp(null);
		SetGold(null);
	}

	/// <summary>
	/// Given an id, shows the equipment icon and item name and returns true. Given null, it hides
	/// the icon and returns false.
	/// </summary>
	private bool SetEquipItem(int? item_id)
	{
		if( item_id != null )
		{
			GriffonData.EquipmentItem equip_item = EquipmentItemTableHelper.GetEquipItem(item_id.Value);
			equipItemIconRoot.SetItem(equip_item);

			SetName(equip_item.name);
			return true;
		}

		equipItemIconRoot.SetIconActivate(false);
		return false;
	}
	
	private bool SetStackItem(int? item_id, int? count)
	{
		if( item_id != null )
		{
			GriffonData.StackItem stack_item = StackedItemTableHelper.GetStackItem(item_id.Value);
			stackItemIconRoot.SetItem(stack_item.Icon);

			if( count != null )
			{
				// Name and count are joined by a space, e.g. a name of Potion with count 3 shows
				// "Potion 3".
				SetName(((string.Format("{0:s} {1:d}", stack_item.name, count.Value))));
			}
			else
			{
				SetName(stack_item.name);
			}
			return true;
		}
		
		stackItemIconRoot.SetIconActivate(false);
		return false;
	}

	private bool SetCp(int? cp)
	{
		if( cp != null )
		{
			// The CP string-table entry is used as a format string, with the amount as its first
			// argument.
			SetName(String.Format(StringTableHelper.GetStringData(67u, 35u), cp.Value));
			return true;
		}
		
		this.cpIcon.cachedGameObject.SetActive(false);
		return false;
	}
	
	private bool SetGold(int? gold)
	{
		if( gold != null )
		{
			SetName(String.Format(StringTableHelper.GetStringData(67u, 36u), gold.Value));
			return true;
		}
		
		this.goldIcon.cachedGameObject.SetActive(false);
		return false;
	}
	
	/// <summary>
	/// Every setter writes this same label, so the last setter called decides the name shown.
	/// </summary>
	private void SetName(string name)
	{
		if( nameLabel == null )
		{
			return;
		}

		nameLabel.text = name;
	}

	/// <summary>
	/// アイテム入手通知領域をタップ・クリックイベント
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnClose (GameObject gameobject)
	{
		Close ();
	}

	/// <summary>
	/// コードインプット演出の再生
	/// </summary>
	/// <param name="action"> 演出の処理が完了した後に呼ぶ関数.
	/// これ以前にOpenを呼ぶと、ウインドウIDが登録されていないため。</param>
	/// <returns>処理中に戻します.</returns>
	public static IEnumerator PlayResult(Action<UIInputCodeResult> action)
	{
		UIInputCodeResult window = null;
		WindowManager.PerformedToCreateAndWindow<UIInputCodeResult>((wnd) => {
			window = wnd;
			action(wnd);
			OpenWnd(wnd);
		}, Window.WindowIndex.InputCodeResult);

		// Yields until the creation callback has run and the window is no longer open. The null
		// check covers the frames before the window exists.
		while (window == null || window.IsOpen()) { yield return null; }
	}
}
