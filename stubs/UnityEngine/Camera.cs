// Stand-in for UnityEngine.Camera (Unity engine): a camera component that keeps its settings;
// the enabled cameras are Camera.allCameras, the one tagged "MainCamera" is Camera.main. Nothing
// renders. Screen/world conversions use a plain perspective projection, or an orthographic one of
// size 1 (as NGUI's UI cameras have), over the whole screen. Not Unity's code.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main { get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")); } }
		public static Camera[] allCameras { get { return Object.FindObjectsOfType<Camera>(); } }

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public int cullingMask { get; set; } = -1;
		public RenderTexture targetTexture { get; set; }
		public bool isOrthoGraphic { get; set; }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public float aspect { get { return pixelHeight == 0 ? 1f : pixelWidth / (float)pixelHeight; } }
		public void Render() { }

		// Half the view's width and height at a distance of one (perspective) or in all (orthographic).
		Vector2 HalfExtents()
		{
			float h = isOrthoGraphic ? 1f : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector2(h * aspect, h);
		}

		/// <summary>Pixels from the view's bottom left, and z the distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			Vector2 half = HalfExtents();
			float depth = isOrthoGraphic || local.z == 0f ? 1f : local.z;
			return new Vector3((local.x / (half.x * depth) + 1f) * 0.5f * pixelWidth, (local.y / (half.y * depth) + 1f) * 0.5f * pixelHeight, local.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector2 half = HalfExtents();
			float depth = isOrthoGraphic ? 1f : position.z;
			var local = new Vector3((position.x / Mathf.Max(1, pixelWidth) * 2f - 1f) * half.x * depth, (position.y / Mathf.Max(1, pixelHeight) * 2f - 1f) * half.y * depth, position.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 ViewportToWorldPoint(Vector3 position) { return ScreenToWorldPoint(new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z)); }
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(near, isOrthoGraphic ? transform.forward : near - transform.position);
		}
	}
}
