/*
 * Toggles alpha every blinkTime seconds between 1 and 0 on this object's UIPanel, or, when there
 * is none, on the first UIWidget found on it or its children. It starts visible, and Reset
 * restarts it fully visible with a full interval.
 */
using UnityEngine;
using Griffon;

public class UIBlink : GriffonBehaviour
{
	private float alpha
	{
		get { return mWidget != null ? mWidget.alpha : (mPanel != null ? mPanel.alpha : 0f); }
		set { if (mWidget != null) mWidget.alpha = value; else if (mPanel != null) mPanel.alpha = value; }
	}
	
	[SerializeField] private float blinkTime = 1.0f;
	private float nowTime;
	private UIWidget mWidget;
	private UIPanel mPanel;
	
	private void Awake()
	{
		mPanel = GetComponent<UIPanel>();
		if (mPanel == null)
		{
			mWidget = GetComponentInChildren<UIWidget>();
		}
	}

	private void Start()
	{
		Reset();
	}

	public void Reset()
	{
		nowTime = blinkTime;
		alpha = 1f;
	}
	
	private void Update()
	{
		nowTime -= Time.deltaTime;
		if(nowTime < 0.0f)
		{
			// Alpha at or below 0.001 counts as hidden, so the next toggle sets it back to 1.
			alpha = alpha <= 0.001f ? 1f : 0f;
			nowTime = blinkTime;
		}
	}
}
