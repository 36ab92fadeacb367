// Stand-in for the SimpleAI navigation kit's PathGrid (an outside path-finding asset): a grid of
// square cells on the xz plane, its lower-left corner at the origin, each cell free or solid. It is
// the terrain the planner searches (IPathTerrain, declared in 002's Navigation.cs).
using UnityEngine;

namespace SimpleAI.Navigation
{
	public class PathGrid : IPathTerrain
	{
		private Vector3 m_origin;
		private int m_numberOfRows;
		private int m_numberOfColumns;
		private float m_cellSize;
		private bool[] m_solid;

		public PathGrid(Vector3 origin, int numberOfRows, int numberOfColumns, float cellSize)
		{
			m_origin = origin;
			m_numberOfRows = numberOfRows;
			m_numberOfColumns = numberOfColumns;
			m_cellSize = cellSize;
			m_solid = new bool[numberOfRows * numberOfColumns];
		}

		public int NumberOfCells { get { return m_numberOfRows * m_numberOfColumns; } }

		public Vector3 GetCellCenter(int index)
		{
			int row = index / m_numberOfColumns, column = index % m_numberOfColumns;
			return m_origin + new Vector3((column + 0.5f) * m_cellSize, 0f, (row + 0.5f) * m_cellSize);
		}

		public bool IsSolid(int index) { return m_solid[index]; }

		// One entry a cell, numbered row by row (index = row * columns + column).
		public void SetSolidity(bool[] solidity)
		{
			for (int i = 0; i < m_solid.Length; i++) m_solid[i] = solidity != null && i < solidity.Length && solidity[i];
		}

		// The free cells beside a cell: four directions, so every step crosses a whole cell edge.
		public System.Collections.Generic.IEnumerable<int> GetFreeNeighbours(int index)
		{
			int row = index / m_numberOfColumns, column = index % m_numberOfColumns;
			if (column > 0 && !m_solid[index - 1]) yield return index - 1;
			if (column < m_numberOfColumns - 1 && !m_solid[index + 1]) yield return index + 1;
			if (row > 0 && !m_solid[index - m_numberOfColumns]) yield return index - m_numberOfColumns;
			if (row < m_numberOfRows - 1 && !m_solid[index + m_numberOfColumns]) yield return index + m_numberOfColumns;
		}

		public int GetPathNodeIndex(Vector3 pos)
		{
			if (!IsInBounds(pos)) return -1;
			int column = Mathf.Min((int)((pos.x - m_origin.x) / m_cellSize), m_numberOfColumns - 1);
			int row = Mathf.Min((int)((pos.z - m_origin.z) / m_cellSize), m_numberOfRows - 1);
			return row * m_numberOfColumns + column;
		}

		public Vector3 GetPathNodePos(int index) { return GetCellCenter(index); }

		public bool IsInBounds(Vector3 position)
		{
			return position.x >= m_origin.x && position.z >= m_origin.z &&
				position.x <= m_origin.x + m_numberOfColumns * m_cellSize && position.z <= m_origin.z + m_numberOfRows * m_cellSize;
		}

		public Vector3 GetValidPathFloorPos(Vector3 position)
		{
			float x = Mathf.Clamp(position.x, m_origin.x, m_origin.x + m_numberOfColumns * m_cellSize);
			float z = Mathf.Clamp(position.z, m_origin.z, m_origin.z + m_numberOfRows * m_cellSize);
			return new Vector3(x, GetTerrainHeight(position), z);
		}

		public float GetTerrainHeight(Vector3 position) { return m_origin.y; }

		// One portal for each step of the path: the cell edge it crosses, its ends given left and
		// right as seen walking along the step.
		public void ComputePortalsForPathSmoothing(Vector3[] roughPath, out Vector3[] aPortalLeftEndPts, out Vector3[] aPortalRightEndPts)
		{
			int count = roughPath == null ? 0 : Mathf.Max(roughPath.Length - 1, 0);
			aPortalLeftEndPts = new Vector3[count];
			aPortalRightEndPts = new Vector3[count];
			for (int i = 0; i < count; i++)
			{
				Vector3 step = roughPath[i + 1] - roughPath[i];
				Vector3 middle = (roughPath[i] + roughPath[i + 1]) * 0.5f;
				Vector3 left = new Vector3(-step.z, 0f, step.x).normalized * (m_cellSize * 0.5f);
				aPortalLeftEndPts[i] = middle + left;
				aPortalRightEndPts[i] = middle - left;
			}
		}
	}
}
