/*
 * A scrollable window that lists acquired items, one row per entry. RequestOpen stores the entries
 * and header texts and opens the window. Open hides every existing row and resets the scroll
 * position, and once the window is open UpdateList makes sure enough rows exist before _UpdateList
 * fills them. Rows are created on demand and kept in itemList for later openings, so the row count
 * only grows.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIAcquisitionItemList : WindowBase
{
	[SerializeField]
	private UILabel titleLabel;
	[SerializeField]
	private UILabel topAuxiliaryLabel;
	[SerializeField]
	private UILabel bottomAuxiliaryLabel;
	[SerializeField]
	private List<UIAcquisitionItemListItem> itemList;
	[SerializeField]
	private UILineUp lineUp;
	[SerializeField]
	private UIDraggablePanel dragPanel;



	private List<Griffon.Models.AcquisitionItemInfo> AcquisitionItemList
	{
		get;
		set;
	}



	public void RequestOpen(List<Griffon.Models.AcquisitionItemInfo> item_list, string title, string top, string bottom) 
	{
		// An empty list opens nothing and keeps the previous entries.
		if(item_list.Count == 0){return;}
	
		AcquisitionItemList = item_list;
		titleLabel.text = title;
		topAuxiliaryLabel.text = top;
		bottomAuxiliaryLabel.text = bottom;
		Open();
	}

	public override void Open() 
	{
		base.Open();

		foreach(var i in itemList)
        {
			// Rows start hidden so that each row's Open, which acts only on an inactive row, runs
			// again.
			i.gameObject.SetActive(false);
		}
	
		UIUtility.ResetPanelPosition(dragPanel.panel);
	}


	protected override void Opened() 
	{
		base.Opened();

		UpdateList();
	}

	public override void Close() 
	{
		base.Close();
	}


	private void UpdateList()
    {
		var data_count = AcquisitionItemList.Count;
		var item_count = itemList.Count;

		var diff = data_count - item_count;

		if( 0 < diff){
			//まだオブジェクトが作られていない分を　作成する
			int index = itemList.Count + 1;
			// Missing rows are requested from ResourceUIGenerator; each gets a list index of
			// itemList.Count + 1 plus the generator's index and is stored hidden, and _UpdateList
			// runs once the generator reports completion.
			ResourceUIGenerator.Add(gameObject)
			.Setup((resource,index2)=>{
				var item = resource.GetComponent<UIAcquisitionItemListItem>();

				item.Setup(dragPanel, index + index2);
				itemList.Add(item);

				resource.SetActive(false);
			},(x)=>{
				//パラメータが作られたので アイテムリストを更新する
				_UpdateList();
			}
			, Game.NewResources.ResourceID.AcquisitionItemListItem
			, diff
			, lineUp.gameObject
			);
			
		}
		else{
			_UpdateList();
		}
	}

	private void _UpdateList(){
		int data_index = 0;
		int item_count = itemList.Count;
		
		// Rows are filled in entry order, stopping when rows run out; for example, 5 entries and 7
		// rows open rows 0 to 4 and close rows 5 and 6.
		foreach( var info in AcquisitionItemList)
        {
			if( item_count <= data_index ){break;}

			//パラメータを更新
			itemList[data_index++].Open(info);
		}
		
		
		//リストが足りなかった場合は　非表示
		for(;data_index < item_count;data_index++)
		{
			itemList[data_index].Close();
		}

		//ポジションを再配置
		lineUp.Reposition();
	}

	private void OnClose()
    {
		Close();
	}
}
