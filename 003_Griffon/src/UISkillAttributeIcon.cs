/*
 * Sets the icon sprite to the attribute's sprite name and sizes it pixel-perfect.
 */
using Solleren.Griffon.Network;
using UnityEngine;

public class UISkillAttributeIcon : GriffonBehaviour
{
	[SerializeField]
	private UISprite IconSprite;

    public void Setup(ATTRIBUTE attribute)
    {
		IconSprite.spriteName = Game.NewResources.ResourcesManager.GetAttributeSpriteName(attribute);
		IconSprite.MakePixelPerfect();
	}
}
