/*
 * Lists another user's characters. RequestOpen records the user ID and name, sets the title and
 * opens the window. Open hides the pooled rows and resets the scroll position. Opened requests
 * that user's data from OtherUserModel, and its callback fills the rows, generating more rows when
 * needed. NeedFaceUpdate is true only when the user ID differs from the previous request, so face
 * images are reloaded only for a different user.
 */
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;
using Game.NewResources;
using Griffon.Models;

/// <summary>
/// キャラクター一覧ページ
/// </summary>
public class UIUserCharacterList : WindowBase
{
	[SerializeField]
	private		List<UIUserCharacterListItem>	itemList;
	[SerializeField]
	private		UILineUp	lineUp;
	[SerializeField]
	private UIDraggablePanel dragPanel;
	[SerializeField]
	private UILabel	titleLabel;
	
	public void RequestOpen(int user_id, string user_name)
	{
		// Compared before SelectUserID is overwritten. The property starts at 0, so a first
		// request for ID 0 counts as the same user.
		NeedFaceUpdate = (SelectUserID != user_id);
		
		SelectUserID   = user_id;
		SelectUserName = user_name;
		
		titleLabel.text = string.Format(StringTableHelper.GetStringData(76, 4/*{0}さんの冒険者.*/), SelectUserName);
		
		Open();
	}
	
	private int         SelectUserID   { get; set; }
	private string      SelectUserName { get; set; }
	private bool        NeedFaceUpdate { get; set; }

	public override void Open()
	{
		base.Open();
		
		// 初期化で隠しておく
		foreach (var item in itemList)
		{
			item.gameObject.SetActive(false);
		}
		
		// スクロールリセット
		UIUtility.ResetPanelPosition(dragPanel.panel);
	}
	
	protected override void Opened ()
	{
		base.Opened ();
		
		OtherUserModel.Get().Request(SelectUserID, model => {
			UpdateUserCharacterList(model);
		});
	}

	/// <summary>
	/// ユーザー情報の更新
	/// </summary>
	private void UpdateUserCharacterList(OtherUserModelInfo model)
	{
		// A null result leaves every row hidden, as Open left them.
		if (model == null)
		{
			return;
		}
		
		var count = model.CharacterInfos.Count;
		// For example, 5 characters and 3 rows give lacks 2, so two rows are generated and
		// numbered from wasCount + index + 1.
		var lacks = count - this.itemList.Count;
		if (0 < lacks)
		{
			// Items内のListに追加
			var wasCount = itemList.Count;
			ResourceUIGenerator
				.Add(gameObject)
				.Setup ((obj, index) => {
					var cmp = obj.GetComponent<UIUserCharacterListItem>();
					cmp.Setup(dragPanel, wasCount + index + 1/*+1はIndex値変更*/);
					itemList.Add(cmp);
					obj.SetActive(false);
				}, 
				(obj) => {
					UpdateList(model);
				}, ResourceID.UserCharacterListItem, lacks, lineUp.gameObject);
		}
		else
		{
			UpdateList(model);
		}
	}
	
	/// <summary>
	/// 表示用リスト更新
	/// </summary>
	private void UpdateList(OtherUserModelInfo model)
	{
		var i = 0;
		var max = itemList.Count;
		foreach (var characterInfo in model.CharacterInfos)
		{
			// 生成数以上は無視
			if (max <= i)
			{
				// Characters beyond the pool are skipped, and i stops at the pool size.
				continue;
			}
			
			WindowBase.OpenWnd(itemList[i]);
			itemList[i].SetInfo(characterInfo, NeedFaceUpdate);
			i++;
		}
		
		// データ表示に足りていなければ隠す
		while (i < max)
		{
			WindowBase.CloseWnd(itemList[i]);
			i++;
		}

		lineUp.Reposition();
	}

}
