// Stand-in for UnityEngine.Input and Touch (Unity engine): a device with no touches, keys, buttons
// or pointer movement; GetTouch fails with no touch, as in Unity. Not Unity's code.
using System;

namespace UnityEngine
{
	public static class Input
	{
		public static int touchCount { get { return 0; } }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool GetButton(string buttonName) { return false; }
		public static float GetAxis(string axisName) { return 0f; }
		public static string[] GetJoystickNames() { return new string[0]; }
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began }

	public enum KeyCode { Escape = 27, Space = 32, A = 97, D = 100, S = 115, W = 119, LeftControl = 306 }
}
