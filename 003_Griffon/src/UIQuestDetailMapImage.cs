/*
 * Shows a quest area's map as two sprites, "left" and "right", drawn from a per-instance atlas.
 * The texture is loaded asynchronously through ResourcesManager. SetupPicture resolves the picture
 * ID, hides both sprites and starts the load. The load's result calls UpdateSprite, which shows
 * the sprites once a texture arrives. OnDestroy clears the result handler so a late load does not
 * touch this object.
 */
using System.Collections.Generic;

using UnityEngine;
using Game;
using Game.NewResources;
using Griffon;

using GriffonData;

[AddComponentMenu("GriffonUnity/Window/QuestDetail/UIQuestDetailMapImage")]
/// <summary>
/// クエストマップの画像表示
/// エリアIDから背景IDを探して表示
/// </summary>
public class UIQuestDetailMapImage : GriffonBehaviour
{

	void OnDestroy()
	{
		this.loadNotification.OnResult = null;
	}

	/// ピクチャIDから絵を描く
	public void SetupPicture(QuestAreaIdentifier area_id) {
		// 通ったことないので、自分で生成する必要あり
		if (userAtlas == null) {
			// Built on the first call and reused after that. Copying the sprite list and material
			// means setting _MainTex later does not change sourceAtlas's material.
			userAtlas = this.gameObject.AddComponent<UIAtlas>();
			userAtlas.spriteList = new List<UIAtlas.Sprite>(sourceAtlas.spriteList);
			userAtlas.spriteMaterial = new Material(this.sourcesMaterial);
		}
		var location = QuestAreaLocationTableHelper.GetQuestAreaLocationData(area_id);

		// With no location row, the area's own code is used as the picture ID.
		this.pictureId = (location != null ? location.backgroundId : area_id.code);
		spriteLeft.enabled = false;
		spriteRight.enabled = false;

		// The same notification object is reused, so each call replaces the handler instead of
		// adding a second one.
		this.loadNotification.OnResult = obj => {
			this.UpdateSprite(obj as Texture2D);
		};
		var manager = SingletonClass<Game.NewResources.ResourcesManager>.GetInstance();
		manager.LoadPictureMapImage(pictureId, this.loadNotification);
	}

	// 実際にスプライトを変更する
	// tex : テクスチャ(取得に失敗したらNULL)
	void UpdateSprite(Texture2D tex) {
		// If the load fails, both sprites stay hidden from SetupPicture.
		if (tex == null) {
			return;
		}
		spriteLeft.enabled = true;
		spriteRight.enabled = true;

		spriteLeft.atlas = userAtlas;
		spriteRight.atlas = userAtlas;

		// left
		spriteLeft.atlas.spriteMaterial.SetTexture("_MainTex", tex);
		spriteLeft.spriteName = "left";
		spriteLeft.UpdateUVs(true);
		spriteLeft.MakePixelPerfect();

		// right
		spriteRight.atlas.spriteMaterial.SetTexture("_MainTex", tex);
		spriteRight.spriteName = "right";
		spriteRight.UpdateUVs(true);
		spriteRight.MakePixelPerfect();
	}
	//オートクリックで表示しないように対策
	private Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

	// UI表示変数
	[SerializeField]
	private UISprite spriteLeft = null;
	[SerializeField]
	private UISprite spriteRight = null;
	[SerializeField]
	private UIAtlas sourceAtlas = null;
	[SerializeField]
	private Material sourcesMaterial = null;

	// 変数
	private UIAtlas userAtlas = null;
	private int pictureId = 0;
}
