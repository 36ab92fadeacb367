/*
 * Stack item icon that loads its atlas and then its texture before showing the sprite. SetItem
 * starts the atlas load. When it arrives, the sprite is bound to the atlas and hidden, and the
 * texture load starts. When the texture arrives, the sprite is re-enabled, the texture is assigned
 * and the UVs and size are refreshed. OnDestroy clears both result callbacks.
 */
using UnityEngine;
using GriffonData;
public class UIStackItemIcon : UIItemIconBase
{
	[SerializeField]
	UISprite itemSprite;
	[SerializeField]
	UISprite frameSprite;
	
	#region ResourcesLoad
	Game.NewResources.ResourcesManager.LoadNotification atlasLoadNotification = new Game.NewResources.ResourcesManager.LoadNotification();
	Game.NewResources.ResourcesManager.LoadNotification iconLoadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

	/// <summary>
	/// アイテムアイコンの作成
	/// </summary>
	/// <param name="prefab"></param>
	/// <param name="parent"></param>
	/// <param name="pos"></param>
	/// <param name="scale"></param>
	/// <returns></returns>
	public static UIStackItemIcon SetupStackItemIcon(GameObject prefab, GameObject parent, Vector3 pos, Vector3 scale)
	{
		return SetupIcon<UIStackItemIcon>(prefab, parent, pos, scale);
	}
	
	void Awake()
	{
	}
	
	void OnDestroy()
	{
		atlasLoadNotification.OnResult = null;
		iconLoadNotification.OnResult = null;
	}

	#endregion
	
	public void SetItem(ItemIconData icon_data )
	{
		SetEquipItemIconSprite( icon_data );
	}
	
	
	public void HideFrameSprite(bool hide)
	{
		if(frameSprite == null){ return ;}
		
		frameSprite.enabled = !hide;
	}
	
	void SetEquipItemIconSprite( ItemIconData icon_data )
	{
		// A null icon_data leaves the current sprite as it is.
		if(icon_data == null)
		{
			return;
		}
		// Assigning OnResult replaces any earlier callback on this shared notification object.
		atlasLoadNotification.OnResult = (load_atlas) =>
		{
			var atlasObject = load_atlas as GameObject;
			if(atlasObject == null)
			{
				return;
			}
			SetupAtlasObject(itemSprite,atlasObject, icon_data.sprite_id.ToString(), 1);
			
			// 画像が出来上がるまで非表示に
			itemSprite.enabled = false;
			
			iconLoadNotification.OnResult = (load_icon)=>
			{
				var tex = load_icon as Texture2D;
				itemSprite.enabled = true;
				// The texture is set on the atlas material rather than on the sprite itself.
				itemSprite.atlas.spriteMaterial.SetTexture("_MainTex",tex);
				itemSprite.UpdateUVs(true);
				itemSprite.MakePixelPerfect();
			};
			Game.NewResources.ResourcesManager.GetInstance().LoadIconStackItemTex(icon_data.tex_id,iconLoadNotification);
		};
		Game.NewResources.ResourcesManager.GetInstance().LoadIconStackItemAtlas(icon_data.tex_id,atlasLoadNotification);
	}
}
