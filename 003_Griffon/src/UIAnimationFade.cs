/*
 * Plays a fade animation forward to cover the screen, reports the covered moment through
 * OnFadeOutFinished, then plays it in reverse to uncover. RequestChange starts the FadeProcess
 * coroutine unless a fade is running. The animation finish callbacks set isFadeOut, and the
 * coroutine polls that flag each frame. isFadeInStarted records that the callback already fired,
 * so a coroutine restarted by OnEnable goes straight to the fade-in.
 */
using UnityEngine;
using System.Collections;

public class UIAnimationFade : GriffonBehaviour
{
	[SerializeField]
	private Animation FadeAnimation;
	[SerializeField]
	private string FadeAnimationClipName = string.Empty;
	
	private bool isFading = false;
	
	private bool isFadeOut = false;
	
	private bool isFadeInStarted = false;
	
	public System.Action<UIAnimationFade> OnFadeOutFinished = null;
	
	void OnEnable()
	{
		// If the object was disabled partway through, the fade restarts from FadeOut when it is
		// enabled again, or from FadeIn if OnFadeOutFinished was already called. FadeOut returns early
		// if already faded out.
		if(isFading)
		{
			StartCoroutine(FadeProcess());
		}
	}
	
	void OnDisable()
	{
		if(isFading)
		{
			// An interrupted fade hides the overlay's child widgets; FadeOut enables them again if
			// it runs once more.
			UIUtility.SwitchToEnableOfChildrenWidgets(FadeAnimation.gameObject,false);
		}
	}

    /// <summary>
    /// フェードを変化させる
    /// </summary>
    /// <returns>フェード中に変化要求した場合、false</returns>
    public bool RequestChange()
    {
        // While a fade is running the request is refused and nothing restarts, so
        // OnFadeOutFinished fires once per accepted request.
        if (isFading)
        {
            return false;
        }

        isFading = true;

        StartCoroutine(FadeProcess());

        return true;
    }
	
	private IEnumerator FadeProcess()
	{
		if(isFadeInStarted == false)
		{
			FadeOut();
			
			yield return null;
			
			while(isFadeOut == false)
			{
				yield return null;
			}
			if(OnFadeOutFinished != null)
			{
				OnFadeOutFinished(this);
			}
			isFadeInStarted = true;
			
			yield return null;
		}
		
		FadeIn();
		
		while(isFadeOut == true)
		{
			yield return null;
		}
		
		// Both flags clear only after the reverse animation finishes, so the next RequestChange
		// starts again from FadeOut.
		isFadeInStarted = false;
		isFading = false;
	}
	
	private void FadeOut()
	{
		if(isFadeOut == true)
		{
			return;
		}
		
		UIUtility.SwitchToEnableOfChildrenWidgets(FadeAnimation.gameObject,true);
		
		ActiveAnimation aac = ActiveAnimation.Play(FadeAnimation,FadeAnimationClipName,AnimationOrTween.Direction.Forward);
		if(aac != null)
		{
			aac.onFinished = (ActiveAnimation anim) =>
			{
				isFadeOut = true;
			};
		}
	}
	
	private void FadeIn()
	{
		if(isFadeOut == false)
		{
			return;
		}
		
		ActiveAnimation aac = ActiveAnimation.Play(FadeAnimation,FadeAnimationClipName,AnimationOrTween.Direction.Reverse);
		if(aac != null)
		{
			aac.onFinished = (ActiveAnimation anim) =>
			{
				UIUtility.SwitchToEnableOfChildrenWidgets(FadeAnimation.gameObject,false);
				
				isFadeOut = false;
			};
		}
	}
}
