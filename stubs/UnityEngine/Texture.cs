// Stand-in for UnityEngine.Texture, Texture2D and RenderTexture (Unity engine): textures keep
// their size and settings; there are no pixels to read or encode, so ReadPixels does nothing,
// EncodeToPNG gives no bytes and LoadImage loads nothing. Not Unity's code.
namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		public void SetPixel(int x, int y, Color color) { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		public byte[] EncodeToPNG() { return new byte[0]; }
		public bool LoadImage(byte[] data) { return false; }
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }

		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture { width = width, height = height }; }
		public static void ReleaseTemporary(RenderTexture temp) { }
	}

	public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }
	public enum TextureWrapMode { Clamp = 1 }
	public enum RenderTextureFormat { ARGB32 = 0 }
}
