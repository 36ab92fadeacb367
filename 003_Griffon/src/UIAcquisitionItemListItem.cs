/*
 * One row of the acquisition list, showing an equipment item, a stacked item or money through one
 * of three detail views. Open dispatches on the entry's item type. Each variant acts only while
 * the row is inactive: it activates the row, hides the other two views and then shows its own. A
 * detail view is created through ResourceUIGenerator the first time it is needed and reused after
 * that. Setup must run first, because the stored panel and list index are passed to each detail
 * view.
 */
using Griffon.Models;
using UnityEngine;
public class UIAcquisitionItemListItem : GriffonBehaviour {
	
	//ゲームオブジェクト
	[SerializeField]
	private UILineUpItem lineupItem;


	//アイテム詳細リザルト
	private DetailItemListItem equipItemDetail;
	private UIDetailStackListItem stackItemDetail;
	private UIDetailMoneyListItem goldItemDetail;


	private UIDraggablePanel parentPanel;


		

	public void Setup(UIDraggablePanel panel, int index)
	{
		parentPanel = panel;
		// The index orders this row inside the parent's UILineUp and is passed on to the detail
		// views.
		lineupItem.m_listIndex = index;

	}

	/// <summary>
	/// 開く
	/// </summary>
	/// <param name="info">開きたいアイテム情報</param>
	public void Open(AcquisitionItemInfo info)
	{
		// Other item types show nothing.
		switch(info.GetItemType())
        {
			case AcquisitionItemType.EquipItem:
				Open(info as AcquisitionEquipItemInfo);
				break;
			case AcquisitionItemType.StackItem:
				Open(info as AcquisitionStackItemInfo);
				break;
			case AcquisitionItemType.Money:
				Open(info as AcquisitionMoneyInfo);
				break;

		}

	}




	private void Open(AcquisitionEquipItemInfo item_info){

		// A temporary possession is built from the item code so the equipment detail can display
		// it.
		var item = AcquisitionItemInfo.GetTempPossessionItemInfo( (int)item_info.ItemCode);

		// An active row counts as already showing, so calling Open on it again does nothing;
		// UIAcquisitionItemList.Open deactivates rows first.
		if (!gameObject.IsActiveInHierarchy())
		{
			gameObject.SetActive(true);

			CloseStackItemDetail();
			CloseGoldDetail();

			if (equipItemDetail == null)
			{
			
				ResourceUIGenerator.Add(gameObject)
			.Setup((resource,index)=>{
					equipItemDetail = resource.GetComponent<DetailItemListItem>();
                    equipItemDetail.Setup(parentPanel, lineupItem.m_listIndex);
					// Clicking the equipment detail opens the UIItemDetail window with the clicked
					// item's data.
					equipItemDetail.OnItemClick += (result_item)=>{
						WindowManager.PerformedToCreateAndWindow<UIItemDetail>((window) =>
						{
							window.Open(result_item.ItemData);
						},Window.WindowIndex.ItemDetail);
					};
					// リクエストで作ったら、一発目のUI更新処理が見えるので、レイヤーの合わせ込み
					UIUtility.SetLayer(resource, gameObject.layer);
					// Kept hidden until the generator finishes; the completion callback then opens
					// the view and fills it.
					resource.SetActive(false);

				},(x)=>{
					//読み込み完了後
					WindowBase.OpenWnd( equipItemDetail );
					equipItemDetail.SetTempItem( item );


				} , Game.NewResources.ResourceID.DetailItemListItem , 1 , gameObject);

				
			}
			else
			{
			
				// A reused view is opened and filled right away.
				WindowBase.OpenWnd( equipItemDetail );
				equipItemDetail.SetTempItem( item );
			}


		}

	}

	private void Open(AcquisitionStackItemInfo item_info){
		
        // A temporary stacked item is built from the code and count for the stack detail view.
        var stack_item = AcquisitionItemInfo.GetTempStackedItemInfo((int)item_info.StackedItemCode, (int)item_info.StackedItemCount);
		if (!gameObject.IsActiveInHierarchy())
		{
			gameObject.SetActive(true);

			CloseEquipItemDetail();
			CloseGoldDetail();

			if (stackItemDetail == null)
			{
				
				ResourceUIGenerator.Add(gameObject).Setup((resource,index)=>{
					stackItemDetail = resource.GetComponent<UIDetailStackListItem>();
                    stackItemDetail.Setup(parentPanel, lineupItem.m_listIndex);
					
					// リクエストで作ったら、一発目のUI更新処理が見えるので、レイヤーの合わせ込み
					UIUtility.SetLayer(resource, gameObject.layer);
					resource.SetActive(false);

				},(x)=>{
					//読み込み完了後
					WindowBase.OpenWnd( stackItemDetail );
					
					stackItemDetail.SetItem( stack_item);


				} , Game.NewResources.ResourceID.DetailStackItemListItem , 1 , gameObject);

				
			}
			else
			{
				
				WindowBase.OpenWnd( stackItemDetail );
				
				stackItemDetail.SetItem( stack_item );
			}
		}
	}

	

	private void Open(AcquisitionMoneyInfo item_info){

		if (!gameObject.IsActiveInHierarchy())
		{
			gameObject.SetActive(true);

			CloseStackItemDetail();
			CloseEquipItemDetail();

			if (goldItemDetail == null)
			{
				
				ResourceUIGenerator.Add(gameObject)
			.Setup((resource,index)=>{
				goldItemDetail = resource.GetComponent<UIDetailMoneyListItem>();
                goldItemDetail.Setup(parentPanel, lineupItem.m_listIndex);
					
				// リクエストで作ったら、一発目のUI更新処理が見えるので、レイヤーの合わせ込み
				UIUtility.SetLayer(resource, gameObject.layer);
					resource.SetActive(false);


			} , (x)=>{

				//読み込み完了後
				WindowBase.OpenWnd( goldItemDetail );
				// Gold and Cp go straight to the money view.
				goldItemDetail.SetMoney( item_info.Gold, item_info.Cp);

				
			} , Game.NewResources.ResourceID.DetailMoneyListItem , 1 , gameObject);

			}
			else
			{
				
				WindowBase.OpenWnd( goldItemDetail );
				
				goldItemDetail.SetMoney( item_info.Gold, item_info.Cp);
				
			}
		}
	}






	private void CloseEquipItemDetail()
	{
		// These helpers hide a view with SetHide instead of closing it, and do nothing if the view
		// was never created.
		if(equipItemDetail != null)
		{
			equipItemDetail.SetHide( true );
		}
	}
	
	private void CloseStackItemDetail()
	{
		if (stackItemDetail != null)
		{
			stackItemDetail.SetHide(true);
		}
	}
	
	private void CloseGoldDetail()
	{
		if (goldItemDetail != null)
		{
			goldItemDetail.SetHide(true);
		}
	}


	public void Close() 
	{
		// An inactive row has nothing open.
		if (!gameObject.IsActiveInHierarchy())
		{
			return;
		}
		if (equipItemDetail != null)
		{

			// Closes the equipment and stacked-item views through WindowBase.CloseWnd, then
			// deactivates the row so its next Open passes the inactive check.
			WindowBase.CloseWnd(equipItemDetail);

		}
		
			
		if(stackItemDetail != null)
		{
			
			WindowBase.CloseWnd(stackItemDetail);
			
		}

		gameObject.SetActive(false);
	}
}
