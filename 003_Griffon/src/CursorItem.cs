/*
 * Makes an item icon follow the mouse pointer through one live instance that Awake registers and
 * OnDestroy clears, so every static call does nothing while no instance exists. Set asks for an
 * icon (created through ResourcesManager when none exists) and passes it the item, Update moves
 * this object to the pointer each frame while an icon is present, and Clear deletes the icon.
 */
using UnityEngine;
using Game.NewResources;
using GriffonData;

public class CursorItem : GriffonBehaviour
{
	static private CursorItem m_Instance = null;
	
	public Camera			m_uiCamera		= null;
	public GameObject		m_iconParent	= null;
	[HideInInspector]
	public ItemIcon			m_itemIcon		= null;
	public int				m_defultIconWidth	= 100;
	public int				m_defultIconHeight	= 100;

	/// <summary>アイテムアイコン作成動作用.</summary>
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();
	
	/// <summary>破棄.</summary>
	private void OnDestroy()
	{
		// Drops the load callback so it no longer refers to this object, and unregisters the
		// instance for the static calls.
		loadNotification.OnResult = null;
		m_Instance = null;
	}

	void Awake()
	{
		m_Instance = this;
	}

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (m_itemIcon != null)
		{
			this.UpdatePosition();
		}
	}

	/// <summary>
	/// With a UI camera, pointer pixels become clamped 0..1 viewport values, so x 1600 on a
	/// 1280-wide screen gives 1.25, clamped to 1 (the right edge); without one, the position is
	/// measured from the screen centre, so (640, 360) on 1280x720 gives (0, 0).
	/// </summary>
	public void UpdatePosition()
	{
		Vector3 pos = Input.mousePosition;
		if (m_uiCamera != null)
		{
			pos.x = Mathf.Clamp01(pos.x / Screen.width);
			pos.y = Mathf.Clamp01(pos.y / Screen.height);
			this.transform.position = m_uiCamera.ViewportToWorldPoint(pos);
			
			if (m_uiCamera.isOrthoGraphic)
			{
				this.transform.localPosition = NGUIMath.ApplyHalfPixelOffset(this.transform.localPosition, this.transform.localScale);
			}
		}
		else
		{
			pos.x -= Screen.width * 0.5f;
			pos.y -= Screen.height * 0.5f;
			this.transform.localPosition = NGUIMath.ApplyHalfPixelOffset(pos, this.transform.localScale);
		}		
	}
	
	static public void Clear()
	{ 
		if (m_Instance != null)
		{
			if (m_Instance.m_itemIcon != null)
			{	
				m_Instance.m_itemIcon.DeleteThisObject();
				m_Instance.m_itemIcon	= null;
			}
		}
	}
	
	static public void Set(EquipmentItem item)
	{ 
		if (m_Instance != null)
		{
			m_Instance.CreateItemIcon();
			m_Instance.m_itemIcon.SetItem(item);
		}
	}
	
	static public void Set(PossessionItemInfo item)
	{ 
		if (m_Instance != null)
		{
			m_Instance.CreateItemIcon();
			m_Instance.m_itemIcon.SetItem(item);
		}
	}

	/// <summary>
	/// Returns the world position, or Vector3.zero when no instance is registered.
	/// </summary>
	static public Vector3 GetCursorItemPosition()
	{
		if(m_Instance != null)
		{
			return m_Instance.gameObject.transform.position;
		}
		else
		{
			return Vector3.zero;
		}
	}

	//PC版で参照解放エラーが発生したので、アイテムが表示されている状態じゃなくても座標を更新する。
	static public void UpdateCursorPosition()
	{
		if(m_Instance == null)
		{
			return;
		}
		m_Instance.UpdatePosition();
	}
	
	/// <summary>
	/// Loads only when no icon exists; the callback builds the icon under m_iconParent at the
	/// default width and height, then places it at the pointer at once instead of waiting for the
	/// next Update.
	/// </summary>
	private void CreateItemIcon()
	{
		if (m_itemIcon == null)
		{
			loadNotification.OnResult = (obj) => 
			{
				GameObject resource = obj as GameObject;
				
				// アイテムアイコンの作成.
				m_itemIcon = ItemIcon.SetupItemIcon(resource, m_Instance.m_iconParent, new Vector3(0.0f, 0.0f, 0.0f), new Vector3((float)m_Instance.m_defultIconWidth, (float)m_Instance.m_defultIconHeight, 1.0f));

				UpdatePosition();
			};
			ResourcesManager.GetInstance().DataLoad(ResourceID.ItemIcon, loadNotification);
		}
	}
}
