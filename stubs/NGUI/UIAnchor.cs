// Stand-in for NGUI's UIAnchor, UIViewport and UIRoot (the UI widget kit, 2.x API): they keep the
// camera and sizes they are given; nothing is laid out against a real screen. Not NGUI's code.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}

public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public float fullSize = 1f;
}

public class UIRoot : MonoBehaviour
{
	public bool automatic = true;
	public int manualHeight = 720;
}
