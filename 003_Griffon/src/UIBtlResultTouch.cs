using System;
using UnityEngine;

/// <summary>
/// The touch area over the battle results (window ResultTouch): a touch calls whatever result
/// step asked to be skipped by touch. EnableResultSkip also shows the touch prompt;
/// HiddenEnableResultSkip takes touches without it.
/// </summary>
public class UIBtlResultTouch : WindowBase
{
	[SerializeField] private GameObject touchPrompt;

	private Action onTouch;

	public static void EnableResultSkip(Action callback)
	{
		Register(callback, true);
	}

	public static void HiddenEnableResultSkip(Action callback)
	{
		Register(callback, false);
	}

	public static void DisableResultSkip(Action callback)
	{
		UIBtlResultTouch touch = GetTouch();
		if (touch == null)
		{
			return;
		}
		touch.onTouch -= callback;
		if (touch.onTouch == null)
		{
			touch.ShowPrompt(false);
		}
	}

	private static UIBtlResultTouch GetTouch()
	{
		return WindowManager.GetWindow(Window.WindowIndex.ResultTouch) as UIBtlResultTouch;
	}

	private static void Register(Action callback, bool showPrompt)
	{
		UIBtlResultTouch touch = GetTouch();
		if (touch == null)
		{
			return;
		}
		touch.onTouch -= callback;
		touch.onTouch += callback;
		if (showPrompt)
		{
			touch.ShowPrompt(true);
		}
	}

	private void ShowPrompt(bool show)
	{
		if (touchPrompt != null)
		{
			touchPrompt.SetActive(show);
		}
	}

	// NGUI sends OnClick when the area is touched.
	private void OnClick()
	{
		if (onTouch != null)
		{
			onTouch();
		}
	}
}
