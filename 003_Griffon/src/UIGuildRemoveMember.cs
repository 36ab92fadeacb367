/*
 * Lists the guild's members ranked by weekly contribution, each with a select button, and on a tap
 * confirms and requests removing that member. UpdateList subscribes UpdateMemberList to the member
 * model's OnChange so the list refreshes when the model changes. Reset removes that handler and
 * runs before each subscription, on Close and on destroy. Rows are generated when there are too
 * few and are reused afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.NewResources;

/// <summary>
/// ギルドのメンバーを解雇するウィンドウ.
/// </summary>
public class UIGuildRemoveMember : WindowBase
{
	#region SerializeField

	[SerializeField]
	private List<UIGuildMemberListItem> itemList;

	[SerializeField]
	private UILineUp lineUp;

	[SerializeField]
	private UIDraggablePanel dragPanel;

	#endregion SerializeField


	// 開く
	public override void Open()
	{
		base.Open();

		// Hides every row and resets the scroll position, so nothing from the last opening shows
		// before UpdateList fills the list.
		foreach (var item in itemList)
		{
			item.gameObject.SetActive(false);
		}

		UIUtility.ResetPanelPosition(this.dragPanel.panel);
	}


	// 開かれた
	protected override void Opened()
	{
		base.Opened();

		UpdateList();
	}


	// 閉じる
	public override void Close()
	{
		// Removes the change handler so a closed window is no longer updated.
		Reset();
		base.Close();
	}


	/// <summary>
	/// リストの更新
	/// </summary>
	private void UpdateList()
	{
		// Removes the handler before adding it, so opening the window again does not register it a
		// second time.
		Reset();

		// メンバーモデルの更新通知を登録する
		var info = Griffon.Models.UserInfoModel.GetGuildMemberInfo ();
		if (null != info)
		{
			info.OnChange += UpdateMemberList;
		}
		// Fills the list once straight away. A null model leaves the list empty.
		UpdateMemberList(info);
	}


	/// <summary>
	/// 破棄された
	/// </summary>
	private void OnDestroy()
	{
		Reset();
	}


	/// <summary>
	/// メンバーモデルの更新通知解除
	/// </summary>
	private void Reset()
	{
		var info = Griffon.Models.UserInfoModel.GetGuildMemberInfo ();
		if (null != info)
		{
			info.OnChange -= UpdateMemberList;
		}
	}


	/// <summary>
	/// メンバーリストの更新
	/// </summary>
	/// <param name="model">メンバーモデル</param>
	private void UpdateMemberList(Griffon.Models.GuildMemberModel model)
	{
		if(null == model)
		{
			return;
		}

		var item_num = model.GuildMenbers.Count;
		var new_create_count = item_num - this.itemList.Count;
		if (0 < new_create_count)
		{
			// Row numbers continue after the existing rows. UpdateMember fills the rows once
			// generation has finished.
			var index = itemList.Count + 1;
			ResourceUIGenerator.Add(this.gameObject).Setup(
				(GameObject arg1, int arg2) =>
				{
					var index_item = arg1.GetComponent<UIGuildMemberListItem>();
					index_item.Setup(this.dragPanel, index + arg2);
					// Every generated row gets the same select-button label from string table 58.
					index_item.SetSelectButtonLabel(StringTableHelper.GetStringData(58, 80));

					index_item.OnSelect += this.OnSelectListItem;

					this.itemList.Add(index_item);

					arg1.SetActive(false);
				}
				, (string obj) =>
				{
					this.UpdateMember(model);
				}
				, ResourceID.GuildSelectMemberListItem
				, new_create_count
				, this.lineUp.gameObject);
		}
		else
		{
			this.UpdateMember(model);
		}
	}


	/// <summary>
	/// メンバーリスト項目の更新
	/// </summary>
	/// <param name="model">メンバーモデル</param>
	private void UpdateMember(Griffon.Models.GuildMemberModel model)
	{
		// Rows follow weekly contribution ranking order.
		var memberList = model.GetRankingMemberList(Griffon.Models.GuildInRankingType.WeeklyContribution);
		var user_info = Griffon.Models.UserInfoModel.Get();

		var i = 0;
		var list_count = this.itemList.Count;
		foreach (var member in memberList)
		{
			if(list_count <= i)
			{
				break;
			}

			WindowBase.OpenWnd(itemList[i]);
			itemList[i].SetMember(member);
			// The user's own row is locked.
			itemList[i].SetLock(user_info.Id == member.Id);

			i += 1;
		}

		for (; i < list_count ;++i)
		{
			// Rows beyond the member count are closed, not destroyed, so they can be reused.
			WindowBase.CloseWnd( itemList[i] );
		}

		this.lineUp.Reposition();
	}


	/// <summary>
	/// メンバーリストを選択した
	/// </summary>
	/// <param name="item">選択した項目</param>
	private void OnSelectListItem(UIListItemBase item)
	{
		var _item = item as UIGuildMemberListItem;

		var user_info = Griffon.Models.UserInfoModel.Get();

		//自分に会長移譲申請をされていたら
		if(user_info.OfferToBeMaster != null)
		{
			// If the tapped member's UserID equals the user's OfferToBeMaster, only a message is
			// shown and no removal is offered.
			if(user_info.OfferToBeMaster == _item.UserID)
			{
				CommonDialog.Open_Ok(string.Format(
					StringTableHelper.GetStringData(58, 2029)
					, _item.UserName), null);
				return;
			}
		}

		CommonDialog.Open_OkCancel(
		string.Format(StringTableHelper.GetStringData(58, 2000)
		, _item.UserName), () =>
		{
			Griffon.Models.UserInfoModel.RequestRemoveMember(
				_item.UserID, () =>
				{
					// The guild-message drama, entry 160, plays only after the removal request
					// completes.
					UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 160, null);
				});
		}, null);
	}
}
