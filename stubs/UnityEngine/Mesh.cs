// Stand-in for UnityEngine.Mesh, BoneWeight and CombineInstance (Unity engine): a mesh keeps the
// vertices, triangles, bone weights and bind poses it is given (CombineMeshes joins its parts'
// data); nothing is drawn. Not Unity's code.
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
		public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
		public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
	}

	public struct BoneWeight
	{
		public int boneIndex0 { get; set; }
		public int boneIndex1 { get; set; }
		public int boneIndex2 { get; set; }
		public int boneIndex3 { get; set; }
		public float weight0 { get; set; }
		public float weight1 { get; set; }
		public float weight2 { get; set; }
		public float weight3 { get; set; }
	}

	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		public int subMeshIndex { get; set; }
		public Matrix4x4 transform { get; set; }
	}
}
