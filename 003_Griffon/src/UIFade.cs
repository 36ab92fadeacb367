using UnityEngine;


/// <summary>
/// Plays fade clips on a UI object and tracks whether a fade-in or fade-out is running or done. The
/// object is deactivated in Awake, reactivated when a fade starts, and deactivated again after a
/// fade-in finishes; a fade-out leaves it shown. OnFadeIn and OnFadeOut fire when the matching clip
/// finishes.
/// </summary>
public class UIFade : GriffonBehaviour
{
  private enum FadeState
  {
    FadeIn,
    DuringFadeIn,
    FadeOut,
    DuringFadeOut,
  }

  [SerializeField]
  private Animation fadeAnimation = null;

  [SerializeField]
  private string[] fadeInClipNames = null;

  [SerializeField]
  private string[] fadeOutClipNames = null;

  /// <summary>
  /// Starts at FadeIn, the enum's first value, so FadeIn() returns false until a FadeOut has begun.
  /// </summary>
  private FadeState State;
  public System.Action<UIFade> OnFadeIn;
  public System.Action<UIFade> OnFadeOut;


  /// フェード再生中か。
  public bool IsPlayFade
  {
    get { return ( State == FadeState.DuringFadeIn || State == FadeState.DuringFadeOut ); }
  }

  public bool IsFadeOut
  {
    get { return State == FadeState.FadeOut; }
  }

  void Awake()
  {
    Hide( true );
  }

  public bool FadeIn()
  {
    // Repeat calls during or after the same fade are refused with false.
    if (State == FadeState.DuringFadeIn || State == FadeState.FadeIn)
      return false;

    if (!this.gameObject.IsActiveInHierarchy())
    {
      Hide( false );
    }

    State = FadeState.DuringFadeIn;


    // Only the first clip name in the array is played.
    const int clipIndex = 0;

    ActiveAnimation activeAnimation = ActiveAnimation.Play(
      fadeAnimation, fadeInClipNames[ clipIndex ], AnimationOrTween.Direction.Forward );

    if (activeAnimation != null)
    {
      activeAnimation.eventReceiver = gameObject;
      activeAnimation.onFinished = (ActiveAnimation anim) =>
      {
        this.OnFadeInFinish();
      };
    }

    return true;
  }

  private void OnFadeInFinish()
  {
    State = FadeState.FadeIn;


    if (OnFadeIn != null)
    {
      OnFadeIn( this );
    }

    // After a fade-in completes, the object is hidden again once the callback has run.
    Hide( true );
  }

  public bool FadeOut()
  {
    if (State == FadeState.DuringFadeOut || State == FadeState.FadeOut)
      return false;

    if (!this.gameObject.IsActiveInHierarchy())
    {
      Hide( false );
    }

    State = FadeState.DuringFadeOut;


    const int clipIndex = 0;

    ActiveAnimation activeAnimation = ActiveAnimation.Play(
      fadeAnimation, fadeOutClipNames[ clipIndex ], AnimationOrTween.Direction.Forward );

    if (activeAnimation != null)
    {
      activeAnimation.eventReceiver = gameObject;
      activeAnimation.onFinished = (ActiveAnimation anim) =>
      {
        this.OnFadeOutFinish();
      };
    }

    return true;
  }

  private void OnFadeOutFinish()
  {
    State = FadeState.FadeOut;


    if (OnFadeOut != null)
    {
      OnFadeOut( this );
    }
  }

  private void Hide( bool hide )
  {
    this.gameObject.SetActive( !hide );
  }
}
