/*
 * Host that creates a stack item icon under itself on first use and forwards items to it. MakeIcon
 * loads the icon prefab, instantiates it with the configured position, size and frame setting,
 * then runs the pending action. Later calls run the action at once. A gizmo draws the icon area in
 * the scene view.
 */
using UnityEngine;
using System;
using GriffonData;

public class UIStackItemIconRoot : GriffonBehaviour
{
	[SerializeField]
	bool HideFrameSprite = false;
	[SerializeField]
	Vector3 IconPosition = Vector3.zero;
	[SerializeField]
	float IconWidth = 1.0f;
	[SerializeField]
	float IconHeight = 1.0f;
	
	Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

	public UIStackItemIcon itemIconUI {get; private set;}

	void MakeIcon(Action OnResult)
	{
		if(itemIconUI == null)
		{
			// If a load is already running, the callback is replaced without starting a second
			// load.
			var loading = loadNotification.IsLoading();
			
			loadNotification.OnResult = (obj) => 
			{
				var prefab = obj as GameObject;
				
				itemIconUI = UIStackItemIcon.SetupStackItemIcon(prefab,gameObject,IconPosition,new Vector3(IconWidth,IconHeight,1.0f));
				itemIconUI.HideFrameSprite(HideFrameSprite);
				OnResult();
			};
			if(!loading)
			{
				Game.NewResources.ResourcesManager.GetInstance().DataLoad(Game.NewResources.ResourceID.StackItemIcon,loadNotification);
			}
		}
		else
		{
			OnResult();
		}
		
	}
	
	void OnDestroy()
	{
		loadNotification.OnResult = null;
	}

#region SetItem

	public void SetItem(Solleren.Griffon.Network.STACKED_ITEM_CODE code)
	{
		// An unknown code leaves the icon untouched.
		var item = StackedItemTableHelper.GetStackItem((int)code);
		
		if(item == null)
		{
			return ;
		}
		
		MakeIcon(()=>
		{
			SetItem(item.Icon);
		});
	}
	
	public void SetItem(ItemIconData icon_data)
	{
		MakeIcon(()=>
		{
			itemIconUI.SetItem(icon_data);
		});
	}

	public void SetIconActivate(bool isActive)
	{
		if (itemIconUI != null) {
			itemIconUI.gameObject.SetActive (isActive);
		}
	}
#endregion

	// シーンビューに表示する　デバッグ用
	public void	OnDrawGizmos()
	{
		if(gameObject.IsActiveInHierarchy() == false)
		{	
			return ;
		}

		var m = this.gameObject.transform.localToWorldMatrix;
		// 座標はスクリーン上の -1~1　に設定されている
		var sw = m.m00;
		var sh = m.m11;

		Gizmos.color = Color.red;
		var pos = transform.position;
		var size = new Vector3(IconWidth,IconHeight,0.0f);
		size.x *= sw;
		size.y *= sh;
		Gizmos.DrawWireCube(pos,size);
	}
}
