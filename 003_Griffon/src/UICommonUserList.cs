/*
 * Shows every member of a list as a row with one action button and reports the clicked row to
 * OnItemSelect. RequestOpen stores the members and button text and opens the window. Opened
 * creates any missing rows asynchronously from ListItemResourceID, then UpdateList fills one row
 * per member and hides the rest. There is no paging, so rows are pooled up to the largest list
 * shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICommonUserList : WindowBase
{
	[SerializeField]
	List<UIListUserInfo>	itemList = null;
	
	[SerializeField]
	UILineUp lineUp = null;
	[SerializeField]
	UIDraggablePanel dragPanel = null;

	[SerializeField]
	UILabel titleLabel = null;

	public string Title
	{
		get{	return titleLabel.text;		}
		set{	titleLabel.text = value;	}
	}
	
	/// <summary>
	/// Read only when new rows are created, so it must be set before the first open that needs more
	/// rows.
	/// </summary>
	public Game.NewResources.ResourceID ListItemResourceID { get; set; } // 一覧表示用のプレハブを指定する。
	
	List<Griffon.Models.MemberInfoModel> UserList { get; set; }

	/// <summary>
	/// null hides the row buttons; any other value, including an empty string, keeps them shown.
	/// </summary>
	string ItemButtonText { get; set; } // ユーザーの横に表示する操作ボタンのテキスト。

	public System.Action<UIListUserInfo> OnItemSelect = null; // アイテムが選択された時にコールされます。

	public void RequestOpen(List<Griffon.Models.MemberInfoModel> member_list, string item_button_text)
	{
		UserList = member_list;
		ItemButtonText = item_button_text;

		Open();
	}

	public override void Open()
	{
		base.Open();

		foreach(UIListUserInfo n in itemList)
		{
			n.gameObject.SetActive(false);
		}
		
		UIUtility.ResetPanelPosition( dragPanel.panel );
		
	}
	protected override void Opened()
	{
		base.Opened();

		UpdateUsers();
	}

	public override void Close()
	{
		UserList = null;
		OnItemSelect = null;

		base.Close();
	}

	void OnDestroy()
	{
		OnItemSelect = null;
		UserList = null;
	}


	void UpdateUsers()
	{
		int Count = UserList.Count;
		int RestCount = Count - itemList.Count;
		
		if(0 < RestCount)
		{
			int n = (int)itemList.Count+1;
			
			ResourceUIGenerator.Add(gameObject)
				.Setup
				(
				 (o, i)=>{
					 var item = o.GetComponent<UIListUserInfo>();
					 item.Setup(dragPanel, n+i);
					 item.OnSelect += this.OnSelectListItem;
					 // The button text is set when an item is created and again in UpdateList,
					 // so reused items follow a later RequestOpen.
					 item.SetSelectButtonLabel( ItemButtonText );
					 itemList.Add(item);
					 o.SetActive(false);
				 }
				 ,(v)=>{ UpdateList(); }
				 , ListItemResourceID
				 ,RestCount, lineUp.gameObject );
			
		}else{
			UpdateList();
		}	
	}
	
	void UpdateList()
	{
		int itemIndex = 0;
		int itemCount = itemList.Count;
		
		// Members beyond the pooled row count are not shown.
		foreach( var user in UserList )
		{
			if( itemCount <= itemIndex )
			{
				break;
			}
			itemList[itemIndex].SetUser(user);
			
			WindowBase.OpenWnd( itemList[itemIndex] );
			
			itemList[itemIndex].SetSelectButtonLabel( ItemButtonText );
			itemList[itemIndex].ButtonHide(ItemButtonText == null);
			
			itemIndex++;
		}
		
		// 足りない場合は非表示で埋める
		for( ; itemIndex < itemCount; itemIndex++ ) {
			WindowBase.CloseWnd( itemList[itemIndex] );
		}
		
		lineUp.Reposition();
	}

	/// <summary>
	/// The row is cast and passed on, and the window stays open, so closing is up to the callback.
	/// </summary>
	void OnSelectListItem(UIListItemBase item)
	{
		UIListUserInfo user = item as UIListUserInfo;

		if (OnItemSelect != null)
		{
			OnItemSelect(user);
		}
	}

	/// <summary>
	/// No callback runs here, and Close clears OnItemSelect.
	/// </summary>
	void OnClose(GameObject gameobject)
	{
		this.Close();
	}
}
