/*
 * Shows a monster icon whose texture is loaded asynchronously by id and drawn through a
 * per-instance atlas, so each icon carries its own texture. SetupPicture hides the sprite and
 * starts a load sized by iconSize. The load callback, UpdateSprite, binds the texture, shows the
 * sprite and applies the stored size and tint.
 */
using UnityEngine;

public class UIMonsterIcon : GriffonBehaviour
{
	public enum IconSize
	{
		S = 0,
		M = 1
	}
	[SerializeField] UISprite		sprite;
	[SerializeField] UIAtlas		sourceAtlas;
	[SerializeField] Material		sourcesMaterial;
	[SerializeField] IconSize		iconSize = IconSize.S;

	UIAtlas							userAtlas;

	uint	pictureId = 0;

	[SerializeField] float faceWidth = 100;
	[SerializeField] float faceHeight = 100;
	Color	spriteColor = Color.white;


	/// <summary>
	/// One notification object is reused for every load, and each SetupPicture call replaces its
	/// OnResult callback.
	/// </summary>
	Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

	void OnDestroy()
	{
		// Clearing the callback keeps a load that finishes after destruction from touching this
		// object's sprite.
		this.loadNotification.OnResult = null;
	}
	
	// モンスターのIDが渡されていたらそれを設定。
	public void SetupPicture(uint icon_id)
	{
		if(userAtlas == null)
		{
			// Built once on first use from a new copy of the source sprite list and a new Material
			// cloned from sourcesMaterial, so setting _MainTex later leaves the source material as
			// it was.
			userAtlas = gameObject.AddComponent<UIAtlas>();

			userAtlas.spriteList = new System.Collections.Generic.List<UIAtlas.Sprite>(sourceAtlas.spriteList);
			userAtlas.spriteMaterial = new Material(sourcesMaterial);
		}
		
		this.pictureId		= icon_id;
		sprite.enabled	= false;
		
		// An id of 0 leaves the sprite hidden and starts no load.
		if(icon_id != 0)
		{
			this.loadNotification.OnResult = (obj) => {UpdateSprite(obj as Texture2D);};

			switch (this.iconSize){
			case IconSize.S:
				Game.NewResources.ResourcesManager.GetInstance().LoadMonsterIcon(this.pictureId, this.loadNotification);
				break;
			
			case IconSize.M:
				Game.NewResources.ResourcesManager.GetInstance().LoadMonsterMIcon(this.pictureId, this.loadNotification);
				break;
			}
		}
	}

	// モンスターのIDが渡されていたらそれを設定。
	public void SetupPicture(uint icon_id, Color color)
	{
		spriteColor = color;
		SetupPicture(icon_id);
	}

	// 画像の更新
	void UpdateSprite(Texture2D tex)
	{
		if(tex == null)
		{
			return;
		}

		sprite.enabled		= true;
		sprite.atlas			= userAtlas;
		sprite.atlas.spriteMaterial.SetTexture("_MainTex", tex);
		sprite.UpdateUVs(true);
		sprite.MakePixelPerfect();

		this.sprite.gameObject.transform.localScale	= new Vector3(faceWidth, faceHeight, 0);
		this.sprite.color				= spriteColor;
	}

	public void OnDrawGizmos()
	{
		if(gameObject.IsActiveInHierarchy() == false){return;}

		Matrix4x4 m = gameObject.transform.localToWorldMatrix;
		Gizmos.color = Color.red;
		Gizmos.DrawWireCube(transform.position , new Vector3(faceWidth * m.m00, faceHeight * m.m11, 0));

		if(sprite != null){
			this.faceWidth = this.sprite.gameObject.transform.localScale.x;
			this.faceHeight = this.sprite.gameObject.transform.localScale.y;
		}
	}
}
