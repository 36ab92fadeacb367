// Stand-in for NGUI's UITexture (the UI widget kit, 2.x API): a widget that keeps the material it
// shows; nothing is drawn. Not NGUI's code.
using UnityEngine;

public class UITexture : UIWidget
{
	public Material material { get; set; }
}
