/*
 * A window for switching the display of the selected character's head and two accessory slots on
 * or off. Open fills the equipment and costume icons from the character's equipped ids, then takes
 * the starting flag word from GetOriginalFlags or, if that is unset, from the character's
 * ShowToggleableEquipment, and shows check marks to match. Each click flips one mark, rebuilds
 * showFlags from all marks and raises OnChangeFlags so a listener can preview the change. OK sends
 * the word through RequestToggleEquipment unless SetEnableSendServer(false) was called, and Cancel
 * raises OnChangeFlags again with the starting word if anything changed.
 */
#region Using Directives

using UnityEngine;
using System;

using Solleren.Griffon;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using GriffonData;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

#endregion // Using Directives

/// <summary>
/// 装備表示切り替え
/// </summary>
public class EquipmentToggleShow : WindowBase
{
	#region Fields
	/// <summary>
	/// アイテムのインデックス
	/// </summary>
	private enum ItemIndex
	{
		/// <summary>
		/// The member values double as array indices: itemIcons, costumeIcons and choiseIcons are
		/// all indexed by them, so each array must be ordered head, accessory 1, accessory 2 in the
		/// inspector.
		/// </summary>
		Head = 0,			// 頭アイテム
		Accessory1,			// アクセサリー　１
		Accessory2,			// アクセサリー　２
	}

	/// <summary>
	/// 装備を表示するアイコン
	/// </summary>
	[SerializeField]
	private EquipItemSlot[] itemIcons;

	/// <summary>
	/// コスチュームを表示するアイコン
	/// </summary>
	[SerializeField]
	private EquipItemSlot[] costumeIcons;

	/// <summary>
	/// 選択を表すアイコン
	/// </summary>
	[SerializeField]
	private UISprite[] choiseIcons;

	/// <summary>
	/// 外から設定できるonの値を外から取得
	/// </summary>
	public Func<uint> GetOriginalFlags;


	/// <summary>
	/// キャンセル時使用するフラグ
	/// </summary>
	private uint showFlags;

	/// <summary>
	/// 変更前のフラグ
	/// </summary>
	private uint originalShowFlags;

	/// <summary>
	/// 他のウィンドウ（キャラクター画面の装備選択ウィンドウ）
	/// からの反映（またその逆）を受け付けるかのフラグ管理
	/// </summary>
	private bool isEnableSendServer = true;

	/// <summary>
	/// フラグを変更した際のアクション
	/// </summary>
	public event Action<uint> OnChangeFlags = delegate { };

	/// <summary>
	/// フラグの変更ができるかどうか
	/// </summary>
	public event Func<bool> IsLockFlags;
	#endregion // Fields

	public override void Open()
	{
		base.Open();

		// アイテムを表示
		for (int i = 0; i < this.itemIcons.Length; ++i)
		{
			// The loop length comes from itemIcons, and costumeIcons is read with the same index,
			// so it must be at least as long.
			var index = (ItemIndex)i;
			this.itemIcons[i].Item = this.GetItem(index, false);
			this.costumeIcons[i].Item = this.GetItem(index, true);
		}

		// onのフラグをセット
		if (this.GetOriginalFlags != null)
		{
			// The callback is read only here, after the icons are filled, and Closed sets it back
			// to null, so a caller has to assign it again before each Open.
			this.SetOriginalFlags(this.GetOriginalFlags());
		}
		else
		{
			// 外からセットされていなかったらデフォルトの値でセット
			var chara = UserInfoModel.Get().GetSelectedCharacter();
			// With no callback, the stored per-character value becomes both the starting word and
			// the value Cancel reverts to.
			this.SetOriginalFlags((uint)chara.ShowToggleableEquipment);
		}
	}

	/// <summary>
	/// ウィンドウが閉じた際のイベント
	/// </summary>
	protected override void Closed()
	{
		// Clearing GetOriginalFlags after the base close means the next Open uses the character's
		// stored value unless a caller sets the callback again.
		base.Closed();

		// 次回起動時はクリアしておく
		// 関連が深い親コンポーネントで管理した方がきれいかもしれないが、
		// スタンドアローンで動くように暫定で修正
		this.GetOriginalFlags = null;
	}

	/// <summary>
	/// onのフラグを設定
	/// </summary>
	/// <param name="_originalFlags">onのフラグ</param>
	private void SetOriginalFlags(uint _originalFlags)
	{
		// Both fields start from the same word, and Cancel only raises OnChangeFlags when they
		// differ.
		this.originalShowFlags = _originalFlags;
		this.showFlags = this.originalShowFlags;

		this.SetShowFlags(showFlags);
	}

	public void SetEnableSendServer(bool enable)
	{
		this.isEnableSendServer = enable;
	}

	/// <summary>
	/// インデックスから装備位置へ
	/// </summary>
	/// <param name="index">アイテムのインデックス</param>
	/// <returns>装備位置</returns>
	private static EQUIPPED_POSITION Index2Pos(ItemIndex index)
	{
		switch (index)
		{
			case ItemIndex.Head: return EQUIPPED_POSITION.HEAD;
			case ItemIndex.Accessory1: return EQUIPPED_POSITION.ACCESSORY_1;
			case ItemIndex.Accessory2: return EQUIPPED_POSITION.ACCESSORY_2;
		}
		// Any value outside the three named members, such as (ItemIndex)3 from an icon array
		// longer than three, maps to HAND_RHR.
		return EQUIPPED_POSITION.HAND_RHR;
	}

	/// <summary>
	/// 装備位置からインデックスへ
	/// </summary>
	/// <param name="pos">装備位置</param>
	/// <returns>アイテムのインデックス</returns>
	private static ItemIndex? Pos2Index(EQUIPPED_POSITION pos)
	{
		// This is a linear search over the enum. Because the switch never returns HAND_RHR for a
		// named member, HAND_RHR and every other unlisted position give null.
		foreach (ItemIndex val in Enum.GetValues(typeof(ItemIndex)))
		{
			if (Index2Pos(val) == pos) return val;
		}
		return null;
	}

	/// <summary>
	/// アイテム情報を取得
	/// </summary>
	/// <param name="index">アイテムのインデックス</param>
	/// <returns>アイテム情報</returns>
	private PossessionItemInfo GetItem(ItemIndex index , bool isCostume)
	{
		var pos = Index2Pos(index);
		var info = UserInfoModel.Get().GetSelectedCharacter();
		var itemList = ItemInventoryModel.Get().EquipItemList;
		// The costume flag picks which of the character's two id lookups is used. The id is then
		// matched against the inventory's equip list to get the full item info.
		int itemId = isCostume ? info.GetCostumeItem(pos) : info.GetEquipmentItem(pos);
		return itemList.Find(x => x.Info.Id == itemId);
	}

	/// <summary>
	/// フラグに合わせてマークを表示
	/// </summary>
	private void SetShowFlags(UInt32 flags)
	{
		for (int i = 0; i < this.choiseIcons.Length; ++i)
		{
			var pos = Index2Pos((ItemIndex)i);
			// A mark is enabled exactly when Utility reports that its position is shown in the
			// given word.
			this.choiseIcons[i].enabled = Utility.IsShowEquippedPosition(flags, pos);
		}
	}

	/// <summary>
	/// 頭アイテムを選択した際のイベント
	/// </summary>
	private void OnClickHead()
	{
		OnClickItem(ItemIndex.Head);
	}

	/// <summary>
	/// アクセサリー　１を選択した際のイベント
	/// </summary>
	private void OnClickAccessory1()
	{
		OnClickItem(ItemIndex.Accessory1);
	}

	/// <summary>
	/// アクセサリー　２を選択した際のイベント
	/// </summary>
	private void OnClickAccessory2()
	{
		OnClickItem(ItemIndex.Accessory2);
	}

	/// <summary>
	/// アイテムを選択した際のイベント
	/// </summary>
	private void OnClickItem(ItemIndex index)
	{
		// If IsLockFlags is unset, flags are unlocked. If it is set and returns true, the click
		// changes nothing and raises no event; with several subscribers, only the last handler's
		// result counts.
		if (this.IsLockFlags != null && this.IsLockFlags())
		{
			return;
		}

		// 表示切り替え
		this.choiseIcons[(int)index].enabled = !this.choiseIcons[(int)index].enabled;

		// フラグ作成
		for (int i = 0; i < this.choiseIcons.Length; ++i)
		{
			var pos = Index2Pos((ItemIndex)i);
			// Every position's bit is rewritten from its current mark, not just the clicked one,
			// so after each click showFlags matches the marks on screen.
			this.showFlags = Utility.SetShowEquipmentFlags(this.showFlags, pos, this.choiseIcons[i].enabled);
		}

		// 反映のアクションだしておく
		this.OnChangeFlags(this.showFlags);
	}

	/// <summary>
	/// Okを押下した時のイベント
	/// </summary>
	private void OnClickOk()
	{
		if (this.isEnableSendServer)
		{
			// Close runs only in the completion callback, so the window stays open until the
			// request reports back.
			ItemInventoryModel.Get().RequestToggleEquipment((int)this.showFlags, () =>
			{
				this.Close();
			});
		}
		else
		{
			this.Close();
		}
	}

	/// <summary>
	/// キャンセルを押下した時のイベント
	/// </summary>
	private void OnClickCancel()
	{
		// 変更があったらオリジナルを反映
		if (this.showFlags != this.originalShowFlags)
		{
			// Listeners receive the starting word so a preview made by earlier clicks is undone,
			// and showFlags is reset to match.
			this.OnChangeFlags(this.originalShowFlags);
			this.showFlags = this.originalShowFlags;
		}

		this.Close();
	}

	#region public static method
	/// <summary>
	/// 装備の表示が有効か
	/// </summary>
	/// <param name="charaInfo">キャラクター情報</param>
	/// <param name="pos">装備位置</param>
	/// <returns>有効ならtrue</returns>
	public static bool IsShowEquippedPosition(CharacterInfo charaInfo, EQUIPPED_POSITION pos)
	{
		// Positions other than head and the two accessories are always treated as shown; HAND_RHR,
		// for example, returns true without reading the character's flags.
		if (!Pos2Index(pos).HasValue) return true;
		return Utility.IsShowEquippedPosition((UInt32)charaInfo.ShowToggleableEquipment, pos);
	}

	#endregion
}
