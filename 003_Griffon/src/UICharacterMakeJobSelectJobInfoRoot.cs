/*
 * Shows the info sprites for a category's base, left and right jobs. Each sprite is named
 * spriteNameHeader followed by the job's numeric enum value (value 3 appends "3"), then each
 * widget is resized to its sprite's native size.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public class UICharacterMakeJobSelectJobInfoRoot : GriffonBehaviour {
	[SerializeField]
	private UISprite BaseInfoSprite;	
	[SerializeField]
	private UISprite LeftInfoSprite;
	[SerializeField]
	private UISprite RightInfoSprite;
	[SerializeField]
	private string spriteNameHeader;

	public void Setup(CharacterMakeJobSelectViewCategory jobCategoryRoot) {
		BaseInfoSprite.spriteName = spriteNameHeader + (int)jobCategoryRoot.Base.Job;
		LeftInfoSprite.spriteName = spriteNameHeader + (int)jobCategoryRoot.Left.Job;
		RightInfoSprite.spriteName = spriteNameHeader + (int)jobCategoryRoot.Right.Job;
		BaseInfoSprite.MakePixelPerfect();
		LeftInfoSprite.MakePixelPerfect();
		RightInfoSprite.MakePixelPerfect();
	}
}
