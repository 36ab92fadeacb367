// Stand-in for the Unity engine's immediate-mode GUI and gizmos (UnityEngine): GUI, GUILayout and
// Gizmos. Nothing is drawn and no control is ever clicked: buttons answer false, text and toggle
// controls give back the value they were handed. Not Unity's code.
namespace UnityEngine
{
	public static class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
		public static bool RepeatButton(Rect position, string text) { return false; }
		public static void Label(Rect position, string text) { }
		public static string TextArea(Rect position, string text) { return text; }
		public static bool Toggle(Rect position, bool value, string text) { return value; }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUILayout
	{
		public static bool Button(string text) { return false; }
		public static void Label(string text) { }
		public static void Space(float pixels) { }
		public static void BeginHorizontal(string style) { }
		public static void EndHorizontal() { }
	}

	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
