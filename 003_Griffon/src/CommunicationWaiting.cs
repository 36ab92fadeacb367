/*
 * Reference-counted waiting indicator. OpenWnd and CloseWnd move a shared static count and forward
 * to the window. Open restarts the fade tweens only when the window is not already open. Close
 * takes effect only once the count is back at zero, and it first sets each widget's alpha to zero
 * before hiding the window.
 */
using UnityEngine;

public class CommunicationWaiting : WindowBase
{
	private static int count = 0;

	[SerializeField]
	private TweenAlpha[] tweens;
	[SerializeField]
	private UIWidget[] widgets;
	private Color workColor;

	public static void OpenWnd(){
		// The count is shared by every caller, so each OpenWnd must be matched by a CloseWnd.
		// Mathf.Max keeps it from going below zero when there are extra closes.
		count = Mathf.Max( 0, count + 1 );
		WindowManager.PerformedToCreateAndWindow<CommunicationWaiting>(
			(window) => {
				window.Open();
			} );
	}

	public static void CloseWnd(){
		count = Mathf.Max( 0, count - 1 );
		WindowManager.PerformedToWindow<CommunicationWaiting>(
			(window) => {
				window.Close();
			} );
	}

	public static bool IsWaiting{
		get{
			return 0 < count;
		}
	}

	public override void Open(){
		if( !IsOpen() ){
			base.Open();
			foreach( TweenAlpha tween in tweens ){
				tween.Reset();
				tween.Play( true );
			}
		}
	}

	public override void Close(){
		if( count == 0 ){
			foreach( UIWidget w in widgets ){
				workColor.r = w.color.r;
				workColor.g = w.color.g;
				workColor.b = w.color.b;
				workColor.a = 0.0f;
				w.color = workColor;
			}
			base.Close();
		}
	}
}
