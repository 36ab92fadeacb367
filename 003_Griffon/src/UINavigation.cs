/*
 * Component on the marker prefab that holds the frame sprite, the arrow sprite and their
 * animation. It starts hidden, and the navigation control places the frame and the arrow from its
 * own settings.
 */
using UnityEngine;

public class UINavigation : GriffonBehaviour
{
	public NavigationEventID m_navigationEventID;

	public GameObject m_frameCollectObject;

	public UISprite m_frameSprite;

	public GameObject m_arrowCollectObject;

	public UISprite m_arrowSprite;

	public Animation m_animation;

	private void Awake()
	{
		Show(false);
	}

	public void Show(bool show)
	{
		// Hiding only disables the sprites and the animation; the GameObject stays active.
		m_frameSprite.enabled = show;
		m_arrowSprite.enabled = show;
		m_animation.enabled = show;
	}

	public void SetFrame(Vector3 position, Vector3 scale)
	{
		m_frameCollectObject.transform.localPosition = position;
		m_frameSprite.gameObject.transform.localScale = scale;
	}

	public void SetArrow(Vector3 position, Vector3 rotation)
	{
		m_arrowCollectObject.transform.localPosition = position;
		m_arrowCollectObject.transform.localEulerAngles = rotation;
	}
}
