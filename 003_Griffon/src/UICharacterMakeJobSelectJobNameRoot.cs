using UnityEngine;
using Solleren.Griffon.Network;

/// <summary>
/// ui character make job select job name root.
/// </summary>
public class UICharacterMakeJobSelectJobNameRoot : GriffonBehaviour {
	[SerializeField]
	private UISprite BaseName;	
	[SerializeField]
	private string spriteNameHead;	

	/// <summary>
	/// Shows the name art of the category's base job, named with the header plus its numeric job
	/// value.
	/// </summary>
	public void Setup(CharacterMakeJobSelectViewCategory jobCategoryRoot) {
		BaseName.spriteName = spriteNameHead + (int)jobCategoryRoot.Base.Job;
		BaseName.MakePixelPerfect();
	}
}
