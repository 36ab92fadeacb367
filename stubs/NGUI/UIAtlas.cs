// Stand-in for NGUI's UIAtlas and UIFont (the UI widget kit, 2.x API): an atlas keeps its material
// and its list of named sprites; a font is only handed around. Nothing is drawn. Not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	[System.Serializable]
	public class Sprite
	{
		public string name = "Unity Bug";
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
	}

	public List<Sprite> spriteList { get; set; } = new List<Sprite>();
	public Material spriteMaterial { get; set; }

	public Sprite GetSprite(string name)
	{
		return string.IsNullOrEmpty(name) ? null : spriteList.Find(s => s.name == name);
	}
}

public class UIFont : MonoBehaviour { }
