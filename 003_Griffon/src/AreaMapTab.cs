/*
 * A difficulty filter tab that keeps two flags, front and disabled, and redraws its widgets from
 * both whenever either one changes, so the two setters can be called in any order.
 */
using UnityEngine;

/// <summary>
/// エリアフィルタのタブのボタン
/// </summary>
class AreaMapTab : GriffonBehaviour
{
	// --------------------------------------------------
	// variable

	[SerializeField]
	GameButton button;
	[SerializeField]
	UISprite grayName;
	[SerializeField]
	UISprite lockIcon;

	// --------------------------------------------------
	// accessor

	public bool IsFront { get; private set; }
	public bool IsDisable { get; private set; }

	// --------------------------------------------------
	// override function

	// --------------------------------------------------
	// function

	public void FrontTab(bool isFront)
	{
		IsFront = isFront;
		UpdateWidgets();
	}

	public void DisableTab(bool disable)
	{
		IsDisable = disable;
		UpdateWidgets();
	}

	void UpdateWidgets()
	{
		// Only the front state locks the button. The disabled state just shows the gray name and
		// the lock icon, and the scene's click handlers check IsDisable themselves.
		button.SetButtonLock(IsFront);

		grayName.enabled = IsDisable;
		lockIcon.enabled = IsDisable;
	}
}
