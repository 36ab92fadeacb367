using UnityEngine;

/// <summary>
/// Keeps a 2D UI object at its pixel size on screen: camera2D is the UI camera whose view it is
/// sized for.
/// </summary>
public class PixelPerfectResizer : MonoBehaviour
{
	public Camera camera2D;
}
