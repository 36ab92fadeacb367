/*
 * Hosts at most one item icon, either an equipment icon or a stacked-item icon. The icon's prefab
 * is loaded asynchronously through ResourcesManager and instantiated at IconPosition with
 * IconWidth and IconHeight. Every SetItem and SetStackItem call goes through MakeEquipmentItemIcon
 * or MakeStackItemIcon. That method destroys any icon of the other kind, builds its own icon on
 * first use, and runs the given action once the icon exists. Each kind keeps one LoadNotification
 * whose OnResult is replaced on every call, so if several calls arrive during a load, only the
 * last action runs.
 */
using UnityEngine;

public class UIItemIconRoot : GriffonBehaviour
{
	[SerializeField]
	private bool ShowItemIconOnly = false;
	[SerializeField]
	private Vector3 IconPosition = Vector3.zero;
	[SerializeField]
	private float IconWidth = 1;
	[SerializeField]
	private float IconHeight = 1;

	Game.NewResources.ResourcesManager.LoadNotification equipItemIconLoadNotification = new Game.NewResources.ResourcesManager.LoadNotification();
	Game.NewResources.ResourcesManager.LoadNotification stackItemIconLoadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

	private ItemIcon ItemIconUI {
		get; set;
	}

	private UIStackItemIcon StackItemIconUI {
		get;
		set;
	}

	void OnDestroy()
	{
		// Detaching both callbacks prevents a load that finishes after destruction from building
		// an icon on this object.
		equipItemIconLoadNotification.OnResult = null;
		stackItemIconLoadNotification.OnResult = null;
	}

	// 装備アイコン生成
	private void MakeEquipmentItemIcon( System.Action OnResult )
	{
		// 重ねられるアイテムがある場合は削除する
		// Detaching the stack callback stops a stack load in flight from later building that icon
		// alongside this one.
		stackItemIconLoadNotification.OnResult = null;
		if( StackItemIconUI != null ) {
			Destroy( StackItemIconUI.gameObject );
			StackItemIconUI = null;
		}

		if( ItemIconUI == null ) {
			// The loading state is read before OnResult is replaced. When a load is already in
			// flight, only the callback is swapped and no second DataLoad is issued.
			bool loading = equipItemIconLoadNotification.IsLoading();
			equipItemIconLoadNotification.OnResult = ( System.Object obj ) => {
				GameObject prefab = obj as GameObject;
				
				ItemIconUI = ItemIcon.SetupItemIcon( prefab, this.gameObject, IconPosition, new Vector3( IconWidth, IconHeight, 1.0f ) );
				ItemIconUI.SetIconOnly( ShowItemIconOnly );

				OnResult();
			};

			if( !loading ) {
				SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().DataLoad( Game.NewResources.ResourceID.ItemIcon, equipItemIconLoadNotification );
			}
		} else {
			// Once the icon exists, the action runs immediately, within this call.
			OnResult();
		}
	}

	public void SetItem( int itemID )
	{
		MakeEquipmentItemIcon( () => {
			ItemIconUI.SetItem( itemID );
		} );
	}

	public void SetItem( PossessionItemInfo itemInfo )
	{
		MakeEquipmentItemIcon( () => {
			ItemIconUI.SetItem( itemInfo );
		} );
	}

	public void SetItem( PossessionItemInfo itemInfo, Item.EquippedType? equiped_type )
	{
		MakeEquipmentItemIcon( () => {
			ItemIconUI.SetItem( itemInfo, equiped_type );
		} );
	}

	public void SetItem( GriffonData.EquipmentItem item )
	{
		MakeEquipmentItemIcon( () => {
			ItemIconUI.SetItem( item );
		} );
	}

	// 重ねられるアイテムアイコン生成
	private void MakeStackItemIcon( System.Action OnResult )
	{
		// 装備アイコンが作られている場合は消す
		equipItemIconLoadNotification.OnResult = null;
		if( ItemIconUI != null ) {
			Destroy( ItemIconUI.gameObject );
			ItemIconUI = null;
		}

		if( StackItemIconUI == null ) {
			bool loading = stackItemIconLoadNotification.IsLoading();
			stackItemIconLoadNotification.OnResult = ( System.Object obj ) => {
				GameObject prefab = obj as GameObject;

				StackItemIconUI = UIStackItemIcon.SetupStackItemIcon( prefab, this.gameObject, IconPosition, new Vector3( IconWidth, IconHeight, 1.0f ) );
				StackItemIconUI.HideFrameSprite( ShowItemIconOnly );

				OnResult();
			};

			if( !loading ) {
				SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().DataLoad( Game.NewResources.ResourceID.StackItemIcon, stackItemIconLoadNotification );
			}
		} else {
			OnResult();
		}
	}

	public void SetStackItem( int code )
	{
		GriffonData.StackItem item = StackedItemTableHelper.GetStackItem( code );
		// A code missing from the table returns without changing the current icon.
		if( item == null ) {
			return;
		}

		MakeStackItemIcon( () => {
			StackItemIconUI.SetItem( item.Icon );
		} );
	}

	public void SetStackItem( GriffonData.ItemIconData icon_data )
	{
		MakeStackItemIcon( () => {
			StackItemIconUI.SetItem( icon_data );
		} );
	}

	public void SetIconActivate( bool isActive )
	{
		// Only icons that already exist are toggled; an icon built later by a pending load is not
		// affected.
		if( ItemIconUI != null ) {
			ItemIconUI.gameObject.SetActive( isActive );
		}

		if( StackItemIconUI != null ) {
			StackItemIconUI.gameObject.SetActive( isActive );
		}
	}

	void OnDrawGizmos()
	{
		if( !gameObject.IsActiveInHierarchy() ) {
			return;
		}

		// Draws the icon area as a red wire box in the object's local space, so it can be placed
		// in the editor.
		Gizmos.color = Color.red;
		Gizmos.matrix = transform.localToWorldMatrix;
		Gizmos.DrawWireCube( IconPosition, new Vector3( IconWidth, IconHeight, 0.0f ) );
	}
}
