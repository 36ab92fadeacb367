/*
 * Shows or hides a DebugBattleCharacterInfo overlay for this object every frame, following
 * m_makeBattleCharacterInfo. It creates at most one overlay and destroys it when the flag is
 * cleared or the object is destroyed. While the object is active, a red wire sphere of radius
 * debug_center_circle is drawn as a gizmo at its position.
 */
using UnityEngine;

/// <summary>
/// デバッグ生成クラス
/// </summary>
[AddComponentMenu("Griffon/UI/Debug/InfoGenerator")]
public class DebugInfoGenerator : MonoBehaviour
{
	public bool m_makeBattleCharacterInfo = false;

	public DebugBattleCharacterInfo m_debugBattleCharacterInfo;

	public float debug_center_circle;
	
	void Start()
	{
	}
	
	void Update()
	{
		if ( m_makeBattleCharacterInfo )
		{
			MakeBattleCharacterInfo();
		}
		else
		{
			DeletebattleCharacterInfo();
		}
	}

	void OnDestroy()
	{
		DeletebattleCharacterInfo();
	}

	private void MakeBattleCharacterInfo()
	{
		if ( m_debugBattleCharacterInfo == null )
		{
			GameObject createObj = (GameObject)GameObject.Instantiate( Game.NewResources.ResourcesManager.GetInstance().MakeDebugBattleCharacterInfo() );
			{
				m_debugBattleCharacterInfo = createObj.GetComponent<DebugBattleCharacterInfo>();
				m_debugBattleCharacterInfo.Setup();
				// Setup runs first. A missing BattleData leaves the target null, and the overlay
				// then shows an empty label.
				m_debugBattleCharacterInfo.m_target = gameObject.GetComponent<BattleData>() ;
			}
		}
	}

	private void DeletebattleCharacterInfo()
	{
		if ( m_debugBattleCharacterInfo != null )
		{
			Destroy( m_debugBattleCharacterInfo.gameObject );
			m_debugBattleCharacterInfo = null;
		}
	}

	public void OnDrawGizmos()
	{
		if ( ! gameObject.IsActiveInHierarchy() )
		{
			return;	
		}
		Vector3 fromPos = transform.position;
		Gizmos.color = Color.red;
		Vector3 centerPos = fromPos;
		Gizmos.DrawWireSphere( centerPos, debug_center_circle );
	}
}
