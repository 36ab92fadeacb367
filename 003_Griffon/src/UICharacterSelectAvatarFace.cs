/*
 * Shows a slot's saved face snapshot. It copies the source sprite list into a per-object atlas
 * once, gives it a fresh material from sourcesMaterial on each call, and loads that slot's
 * snapshot into it. If loading fails the sprite is hidden and the dummy shown; in both cases the
 * sprite is scaled to faceWidth by faceHeight.
 */
using UnityEngine;
using Griffon;

public class UICharacterSelectAvatarFace : UIAvatarFace
{
    public override void UpdateAvatarFace(int slot)
    {
        sprite.enabled = true;

        if (userAtlas == null)
        {
            userAtlas = gameObject.AddComponent<UIAtlas>();
            userAtlas.spriteList = new System.Collections.Generic.List<UIAtlas.Sprite>(sourceAtlas.spriteList);
        }

        userAtlas.spriteMaterial = new Material(sourcesMaterial);
        sprite.atlas = userAtlas;

        if (AvatarSnapshot.LoadAvatarFaceSnapshot(userAtlas.spriteMaterial, slot))
        {
            sprite.enabled = true;
            sprite.MakePixelPerfect();

            if (spriteDummy != null)
            {
                spriteDummy.enabled = false;
            }
        }
        else
        {
            sprite.enabled = false;

            if (spriteDummy != null)
            {
                spriteDummy.enabled = true;
            }
        }
        sprite.gameObject.transform.localScale = new Vector3(faceWidth, faceHeight, 0);
    }
}
