/*
 * Wait window that the static helpers open and close through WindowManager. Open restarts every
 * tween from its start, and Close sets every widget's alpha to zero before the base close runs.
 */
using UnityEngine;

public class WaitUI : WindowBase
{
	[SerializeField]
	private TweenAlpha[] tweens;
	[SerializeField]
	private UIWidget[] widgets;

	public static void OpenWnd()
	{
		WindowManager.PerformedToCreateAndWindow<WaitUI>((window) =>
				{
					window.Open();
				});
	}

	public static void CloseWnd()
	{
		WindowManager.PerformedToWindow<WaitUI>((window) =>
				{
					window.Close();
				});
	}

	public override void Open()
	{
		base.Open();

		foreach(var tween in tweens)
		{
			tween.Reset();
			tween.Play(true);
		}
	}

	public override void Close()
	{
		foreach (var widget in widgets)
		{
			widget.color = new Color(widget.color.r, widget.color.g, widget.color.b, 0);
		}

        base.Close();
    }
}
