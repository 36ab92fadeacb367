/*
 * Shows an avatar face on a sprite. The first update gives this instance its own UIAtlas, holding
 * a copy of the source sprite list and its own copy of the face material.
 * AvatarSnapshot.LoadAvatarFaceSnapshot is run on that material for the slot, and its result
 * decides whether the sprite or the dummy is shown. The sprite is then scaled to faceWidth by
 * faceHeight, which the editor gizmo draws and keeps in step with the sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;

public class UIAvatarFace : GriffonBehaviour
{
	#region SerializeField
	[SerializeField]
	protected UISprite	sprite;		// 撮影画像を投影するオブジェクト
	[SerializeField]
	protected UISprite	spriteDummy;		// 撮影画像が無い時に表示するダミー
	[SerializeField]
	protected UIAtlas	sourceAtlas;		// 顔用 Atlas
	[SerializeField]
	protected Material	sourcesMaterial;	// 顔用Atlas への参照
	protected UIAtlas	userAtlas;
	[SerializeField]
	protected float		faceWidth = 100.0f;
	[SerializeField]
	protected float		faceHeight = 100.0f;
	#endregion SerializeField

	#region Public Method
	//! 顔情報の更新
	public virtual void UpdateAvatarFace( int slot )
	{
		sprite.enabled = true;

		// 情報コピー
		if (userAtlas == null) {
			userAtlas = gameObject.AddComponent<UIAtlas>();
			// Copying the material keeps changes away from the shared source material, and the
			// sprite list is a new list holding the same entries.
			userAtlas.spriteList = new List<UIAtlas.Sprite>( sourceAtlas.spriteList );
			userAtlas.spriteMaterial = new Material( sourcesMaterial );
		}
		sprite.atlas = userAtlas;

		if (AvatarSnapshot.LoadAvatarFaceSnapshot(userAtlas.spriteMaterial, slot)) {
			sprite.enabled = true;
			sprite.MakePixelPerfect();
			if( spriteDummy != null ) {
				spriteDummy.enabled = false;
			}
		} else {
			sprite.enabled = false;
			if( spriteDummy != null ) {
				spriteDummy.enabled = true;
			}
		}

		// The scale is set after MakePixelPerfect, so it replaces whatever scale that call
		// applied.
		sprite.gameObject.transform.localScale = (new Vector3( faceWidth, faceHeight, 0.0f ));
	}

	//! 顔情報の更新(スロットナンバー指定無し)
	public void UpdateAvatarFace() {

		// The slot comes from the user's selected character.
		UpdateAvatarFace( UserInfoModel.Get().GetSelectedCharacter().Slot );

		return;
	}

	//! 非アクティブにして戻す
	public void Reset()
	{
		this.sprite.enabled = false;
	}
	#endregion Public Method

	#region Unity lifecycle
	public void OnDrawGizmos() {
		if (!gameObject.IsActiveInHierarchy()) {
			return;
		}
		var mat = gameObject.transform.localToWorldMatrix;
		Gizmos.color = Color.red;
		Vector3 pos = transform.position;
		// The size is scaled by the matrix's x and y diagonal terms to approximate world size;
		// rotation is not taken into account.
		Gizmos.DrawWireCube(pos, new Vector3(faceWidth * mat.m00, faceHeight * mat.m11, 0f));
		if (sprite != null) {
			// The sprite's scale is copied back after drawing, so the fields track the sprite in
			// the editor and the box uses the values from the previous draw.
			faceWidth = sprite.gameObject.transform.localScale.x;
			faceHeight = sprite.gameObject.transform.localScale.y;
		}
	}
	#endregion Unity lifecycle
}
