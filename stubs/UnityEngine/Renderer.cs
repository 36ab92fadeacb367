// Stand-in for UnityEngine.Renderer, SkinnedMeshRenderer and LineRenderer (Unity engine): they
// keep their material and settings; nothing is drawn. Not Unity's code.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
		public bool useLightProbes { get; set; }
		public void SetPropertyBlock(MaterialPropertyBlock properties) { }
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Transform[] bones { get; set; } = new Transform[0];
	}

	public class LineRenderer : Renderer
	{
		Vector3[] m_positions = new Vector3[0];

		public bool useWorldSpace { get; set; } = true;
		public void SetVertexCount(int count) { System.Array.Resize(ref m_positions, count); }
		public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }
		public void SetWidth(float start, float end) { }
		public void SetColors(Color start, Color end) { }
	}
}
