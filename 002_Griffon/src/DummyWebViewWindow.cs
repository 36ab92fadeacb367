/*
 * Draws a plain white rectangle with the immediate-mode GUI, at the position last given to
 * SetRect.
 */
using UnityEngine;

public class DummyWebViewWindow : MonoBehaviour
{
	private Texture2D Background { get; set; }
	private Rect Position { get; set; }

	private void OnGUI()
	{
		// Nothing is drawn before the first SetRect creates a texture.
		if (Background != null) {
			GUI.DrawTexture(Position, Background);
		}
	}

	public void SetRect(int left, int top, int width, int height)
	{
		var newPosition = new Rect(left, top, width, height);
		// The texture is rebuilt only when the rectangle changes, so repeated identical calls
		// allocate nothing.
		if (Position != newPosition) {
			Position = newPosition;
			Background = new Texture2D((int)Position.width, (int)Position.height);
			for (int x = 0; x < Background.width; ++x) {
				for (int y = 0; y < Background.height; ++y) {
					Background.SetPixel(x, y, UnityEngine.Color.white);
				}
			}
		}
	}
}
