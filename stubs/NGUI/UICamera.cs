// Stand-in for NGUI's UICamera (the UI widget kit, 2.x API): the UI's event camera. With no input
// there is never a touch in progress, so currentTouch is null outside a touch event, as in NGUI.
// Not NGUI's code.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { Always = 1, BasedOnDelta }

	public class MouseOrTouch
	{
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	/// <summary>The touch whose event is being sent; null between events.</summary>
	public static MouseOrTouch currentTouch;
}
