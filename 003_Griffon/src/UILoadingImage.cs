/*
 * Shows a loading picture by id. The first call gives this object its own atlas, with a copied
 * sprite list and a new material made from the source material. The sprite is hidden while the
 * image loads; the loaded texture then goes into that material, and the sprite shows again with
 * its colour kept.
 */
using UnityEngine;
using System.Collections.Generic;


public class UILoadingImage : GriffonBehaviour
{
	[SerializeField]
	UISprite sprite;
	[SerializeField]
	UIAtlas sourceAtlas;
	[SerializeField]
	Material sourcesMaterial;


	UIAtlas userAtlas;

	int pictureId;

	Game.NewResources.ResourcesManager.LoadNotification loadNotification =
			new Game.NewResources.ResourcesManager.LoadNotification();

	void OnDestroy()
	{
		// Clears the callback on destroy so the pending load no longer refers to UpdateSprite.
		loadNotification.OnResult = null;
	}


	public void SetupPicture(int picture_id)
	{
		// 必要であれば今のアトラスをコピーしてコンポーネント装着
		if (userAtlas == null)
		{
			userAtlas = gameObject.AddComponent<UIAtlas>();

			// スプライトのリストをコピー
			userAtlas.spriteList = new List<UIAtlas.Sprite>(sourceAtlas.spriteList);

			// マテリアルをコピー
			userAtlas.spriteMaterial = new Material( sourcesMaterial );
		}

		// スプライトの非表示
		pictureId = picture_id;
		sprite.enabled = false;
		loadNotification.OnResult = (obj) =>
		{
			// 画像の適用
			UpdateSprite(obj as Texture2D);
		};
		Game.NewResources.ResourcesManager.GetInstance().LoadLoadingImage(pictureId, loadNotification);
	}

	void UpdateSprite(Texture2D tex)
	{
		// A null or non-texture result leaves the sprite hidden.
		if (tex == null)
		{
			return;
		}

		var oldColor = sprite.color;

		// スプライトを表示
		sprite.enabled = true;

		// マテリアルの切り替え
		sprite.atlas = userAtlas;
		sprite.atlas.spriteMaterial.SetTexture("_MainTex", tex);

		// 色の適用
		sprite.color = oldColor;

		// 変更アンカー
		sprite.MarkAsChanged();
	}
}
