// Stand-in for UnityEngine.Material, Shader and MaterialPropertyBlock (Unity engine): a material
// keeps its shader, colour and textures by property name; nothing renders. Shader.Find gives a
// shader that only holds its name. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
		Dictionary<string, Color> m_colors = new Dictionary<string, Color>();

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			m_textures = new Dictionary<string, Texture>(source.m_textures);
			m_colors = new Dictionary<string, Color>(source.m_colors);
		}

		public Shader shader { get; set; }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public void SetTexture(string propertyName, Texture texture) { m_textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { return m_textures.TryGetValue(propertyName, out Texture t) ? t : null; }
		public void SetColor(string propertyName, Color color) { m_colors[propertyName] = color; }
		public Color GetColor(string propertyName) { return m_colors.TryGetValue(propertyName, out Color c) ? c : Color.white; }
	}

	public sealed class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
		public static void WarmupAllShaders() { }
	}

	public sealed class MaterialPropertyBlock
	{
		Dictionary<string, Color> m_colors = new Dictionary<string, Color>();

		public void AddColor(string name, Color value) { m_colors[name] = value; }
		public void Clear() { m_colors.Clear(); }
	}
}
