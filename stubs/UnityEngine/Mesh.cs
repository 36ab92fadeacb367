// Stand-in for UnityEngine.Mesh, BoneWeight and CombineInstance (Unity engine): a mesh keeps the
// vertices and triangles it is given; nothing is drawn. Not Unity's code.
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] m_vertices = new Vector3[0];
		int[] m_triangles = new int[0];

		/// <summary>A copy, as in Unity.</summary>
		public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = (Vector3[])value.Clone(); } }
		/// <summary>A copy, as in Unity.</summary>
		public int[] triangles { get { return (int[])m_triangles.Clone(); } set { m_triangles = (int[])value.Clone(); } }
	}

	/// <summary>Only kept in lists by the game: no member is read.</summary>
	public struct BoneWeight { }

	/// <summary>Only kept in lists by the game: no member is read.</summary>
	public struct CombineInstance { }
}
