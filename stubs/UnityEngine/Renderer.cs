// Stand-in for UnityEngine.Renderer, SkinnedMeshRenderer and LineRenderer (Unity engine): they
// keep their materials and settings; nothing is drawn. Reading `material` gives the renderer its
// own copy of the shared material, as Unity does. Not Unity's code.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material m_material;
		bool m_ownMaterial;

		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get { return m_material; } set { m_material = value; m_ownMaterial = false; } }
		public Material material
		{
			get
			{
				if (m_material != null && !m_ownMaterial) { m_material = new Material(m_material); m_ownMaterial = true; }
				return m_material;
			}
			set { m_material = value; m_ownMaterial = true; }
		}
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
		public bool useLightProbes { get; set; }
		public void SetPropertyBlock(MaterialPropertyBlock properties) { }
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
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
