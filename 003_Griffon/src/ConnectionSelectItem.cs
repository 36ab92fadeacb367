/*
 * Radio-style checkbox item for picking an access point type. On Start it checks itself when the
 * scene's AccessPoint equals its m_type. When it is activated with a different type, it writes
 * m_type back to the scene and re-checks every ConnectionSelectItem under the same parent, so only
 * items of that type stay checked. When it is deactivated while its type is still selected, it
 * forces itself back on.
 */
using UnityEngine;

public class ConnectionSelectItem : GriffonBehaviour
{
	public UICheckbox m_checkbox = null;
	public GameMainObject.AccessPointType m_type = GameMainObject.AccessPointType.Inhouse;

	void Start()
    {

		if( MonoInstance<ConnectionStartScene>.GetInstance() != null ){
			SetCheck( MonoInstance<ConnectionStartScene>.GetInstance().AccessPoint == m_type );
		}
	}
	
	void OnActivate(bool isActive)
    {
		// Without a ConnectionStartScene instance, the selection counts as Inhouse, so an Inhouse
		// item cannot be unchecked.
		GameMainObject.AccessPointType access_type = GameMainObject.AccessPointType.Inhouse;
		if( MonoInstance<ConnectionStartScene>.GetInstance() != null )
		{
			access_type = MonoInstance<ConnectionStartScene>.GetInstance().AccessPoint;
		}
		
		if( isActive == false )
		{
			if( m_type == access_type )
			{
				SetCheck( true );
			}
		}
		else
		{
			if( m_type != access_type )
			{
				if( MonoInstance<ConnectionStartScene>.GetInstance() != null )
				{
					MonoInstance<ConnectionStartScene>.GetInstance().AccessPoint = m_type;
				}

				//自分以外の子オブジェクトのチェックボックの状態を更新
				Transform parent_object = gameObject.transform.parent;
				ConnectionSelectItem[] items = parent_object.gameObject.GetComponentsInChildren<ConnectionSelectItem>();
				foreach( ConnectionSelectItem item in items ){
					item.SetCheck( m_type == item.m_type );
				}
			}
		}
	}

	public void SetCheck( bool is_select ){
		if( m_checkbox != null ){
			m_checkbox.isChecked = is_select;
		}
	}
}
