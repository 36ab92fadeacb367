using UnityEngine;

/// <summary>
/// One item of a UILineUp: its place in the order and the room it takes.
/// </summary>
public class UILineUpItem : MonoBehaviour
{
	public int m_listIndex;
	public float m_width;
	public float m_height;
}
