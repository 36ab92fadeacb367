// Stand-in for Camera Path's CameraPathBezier (an outside camera-animation asset): the path an
// animator follows, keeping the transform the camera is to look at.
using UnityEngine;

public class CameraPathBezier : MonoBehaviour
{
	public Transform target;
}
