/*
 * Loads a battle UI atlas and then a texture through the resource manager, and applies both to the
 * given UISprite. The texture request is issued only after the atlas has arrived and been
 * assigned. OnLoadComplete is called on atlas failure, texture failure and success alike, so a
 * caller waiting on it is always released.
 */
using UnityEngine;

using Solleren.Griffon.Network;
using GriffonData;

public static class UIBtlSpriteLoader
{
	/// <summary>
	/// バトルシーンで使用できるUIスプライトの設定
	/// UISpriteを渡すと背景に相応しい形態で表示されるよう調整する
	/// </summary>
	///
	public static void SetupSprite(UISprite sprite, string atlasName, string textureName, string spriteName, System.Action OnLoadComplete)
	{
		//UIAtlasの読込
		Game.NewResources.ResourcesManager.LoadNotification loadNotificationAtlas = new Game.NewResources.ResourcesManager.LoadNotification();
		Game.NewResources.ResourcesManager.LoadNotification loadNotificationTex = new Game.NewResources.ResourcesManager.LoadNotification();
		loadNotificationAtlas.OnResult = (load_atlas) =>
			{
				GameObject atlas_object = load_atlas as GameObject;
				
				// 読込失敗
				if (atlas_object == null)
				{
					OnLoadComplete();
					return;
				}
				
				// Depth is fixed at 1.
				SetupAtlasObject(sprite, atlas_object, spriteName, 1);
				// The sprite stays hidden while the texture loads and is shown again only if the
				// texture arrives.
				sprite.cachedGameObject.SetActive(false);
				
				//UITextureの読込
				loadNotificationTex.OnResult = (load_tex) =>
					{
						Texture2D tex = load_tex as Texture2D;
						
						//読込失敗
						if (tex == null)
						{
							OnLoadComplete();
							return;
						}
						
						sprite.cachedGameObject.SetActive(true);
				
						// UVの設定後にテクスチャを設定しないと、共通アトラスがバグる
						sprite.atlas.spriteMaterial.SetTexture("_MainTex", tex);
						sprite.UpdateUVs(true);
				
						OnLoadComplete();
					};
				
				// アトラスの設定後、テクスチャを読込する
				SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadBattlePartsTex(textureName, loadNotificationTex);
			};
		
		SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadBattlePartsAtlas(atlasName, loadNotificationAtlas);
	}

	//アトラスを指定のゲームオブジェクトから取得し、スプライトを設定する
	private static bool SetupAtlasObject ( UISprite ui_sprite, GameObject atlas_obj, string sprite_name, int depth )
	{
		if (ui_sprite == null)			return false;
		// The sprite object is active only if the atlas assignment succeeded; this method returns
		// false only when the sprite itself is null.
		ui_sprite.cachedGameObject.SetActive( _SetupAtlasObject ( ui_sprite, atlas_obj, sprite_name, depth ) );
		return true ;
	}

	private static bool _SetupAtlasObject ( UISprite ui_sprite, GameObject atlas_obj, string sprite_name, int depth )
	{
		// A missing object, an empty sprite name or an object without a UIAtlas component returns
		// false and leaves the sprite unchanged.
		if (atlas_obj == null )			return false;
		if (string.IsNullOrEmpty(sprite_name))	return false;
		
		UIAtlas	target_atlas = atlas_obj.GetComponent<UIAtlas>() ;
		if (target_atlas == null)		return false ;
		
		ui_sprite.spriteName = sprite_name;
		ui_sprite.atlas = target_atlas ;
		ui_sprite.depth = depth;
		
		return true ;
	}
}
