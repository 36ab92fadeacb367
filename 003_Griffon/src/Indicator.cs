/*
 * A window that shows a message beside an icon spinning about its z axis at anglePerSecond degrees
 * per second. The static helpers open or close it through WindowManager, and IsOpened reports
 * whether the Indicator window exists and is open.
 */
using UnityEngine;
using Griffon;

public class Indicator : WindowBase {
	
	[SerializeField] private UISprite icon;
	[SerializeField] private UILabel message;
	[SerializeField] private float anglePerSecond;
	
	public static void OpenWnd(string msg)
	{
		// The message is set on the window before it is opened.
		WindowManager.PerformedToCreateAndWindow<Indicator>(delegate(Indicator window) {
			window.SetMessage(msg);
			WindowBase.OpenWnd(window);
		});
	}

	public static void CloseWnd()
	{
		WindowManager.PerformedToWindow<Indicator>(delegate(Indicator window) {
			window.Close();
		});
	}

	public static bool IsOpened()
	{
		var window = WindowManager.GetWindow(Window.WindowIndex.Indicator);
		return window != null && window.IsOpen();
	}
	
	void Update () {
		if (icon != null)
		{
			RotateIcon();
		}
	}
	
	private void RotateIcon() {
		float rotate = anglePerSecond * Time.deltaTime;
		icon.transform.Rotate(new Vector3(0, 0, rotate));
	}
	
	void SetMessage(string msg) {
		message.text = msg;
	}
}
