using UnityEngine;

/// <summary>
/// デバッグパッドクラス
/// </summary>
public class DebugPad : MonoBehaviour 
{
	// ルートとなるBattleBoxUIパレントを指定
	public UIVirtualStick m_root;

	void Start()
	{
	}
	
	void Update()
	{
	}
}
