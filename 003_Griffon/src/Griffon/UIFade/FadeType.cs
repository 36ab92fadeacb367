/*
 * Fade direction: FadeOut is 0 and FadeIn 1.
 */
namespace Griffon.UIFade
{
	public enum FadeType
	{
		FadeOut = 0,
		FadeIn
	}
}
