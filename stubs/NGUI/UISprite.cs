// Stand-in for NGUI's UISprite, UISlicedSprite and UIFilledSprite (the UI widget kit, 2.x API): a
// sprite keeps its atlas and sprite name (and a filled sprite its fill amount); nothing is drawn.
// Not NGUI's code.
using UnityEngine;

public class UISprite : UIWidget
{
	public UIAtlas atlas { get; set; }
	public string spriteName { get; set; }
	/// <summary>The atlas entry named spriteName, or null.</summary>
	public UIAtlas.Sprite sprite { get { return atlas != null ? atlas.GetSprite(spriteName) : null; } }

	public void UpdateUVs(bool force) { }
}

public class UISlicedSprite : UISprite { }

public class UIFilledSprite : UISprite
{
	float m_fillAmount = 1f;

	public float fillAmount { get { return m_fillAmount; } set { m_fillAmount = Mathf.Clamp01(value); } }
}
