// Stand-in for UnityEngine.Material, Shader and MaterialPropertyBlock (Unity engine): a material
// keeps its shader and its textures by property name; nothing renders. Shader.Find gives a
// shader that only holds its name. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Shader m_shader;
		Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();

		public Material(Shader shader) { m_shader = shader; }
		public Material(Material source)
		{
			m_shader = source.m_shader;
			name = source.name;
			m_textures = new Dictionary<string, Texture>(source.m_textures);
		}

		public Texture mainTexture { get { return m_textures.TryGetValue("_MainTex", out Texture t) ? t : null; } set { SetTexture("_MainTex", value); } }
		public void SetTexture(string propertyName, Texture texture) { m_textures[propertyName] = texture; }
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
