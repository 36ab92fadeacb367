/*
 * Switches a set of widgets and tweeners on or off together, filling the widget list from the
 * object's children while the object is active.
 */
using UnityEngine;

public class UIChiledWidgetsControl : GriffonBehaviour {
	[SerializeField]
	private UIWidget[] widgets;
	[SerializeField]
	private UITweener[] tweeners;

	public bool WidgetsEnable {
		set {
			// Retries the widget search when Awake found the object inactive. Tweeners are never
			// searched for; only the serialized array is used.
			if (widgets == null) FindWidget();
			if (widgets != null) {
				foreach (UIWidget widget in widgets) {
					widget.enabled = value;
				}
			}

			if( tweeners != null ) {
				foreach( UITweener tweener in tweeners ) {
					tweener.enabled = value;
				}
			}
		}
	}

	void Awake()
	{
		FindWidget();
	}
	
	void FindWidget()
	{
		if (!gameObject.IsActiveInHierarchy()) {
			return;
		}

		widgets = gameObject.GetComponentsInChildren<UIWidget>();
	}
}
