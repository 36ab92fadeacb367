// Stand-in for the SimpleAI navigation kit's PathGridComponent (an outside path-finding asset): the
// scene object that holds a PathGrid, its lower-left corner at the object's position.
using UnityEngine;
using SimpleAI.Navigation;

public class PathGridComponent : MonoBehaviour
{
	public int m_numberOfColumns;
	public int m_numberOfRows;
	public float m_cellSize = 1f;

	public PathGrid Grid { get; private set; }

	private void Awake()
	{
		Refresh();
	}

	// Builds the grid again from the fields and the object's position.
	public void Refresh()
	{
		Grid = new PathGrid(transform.position, m_numberOfRows, m_numberOfColumns, m_cellSize);
	}
}
