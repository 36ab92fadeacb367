/*
 * Shows a description picture in an NGUI sprite. SetupPicture lazily builds a private atlas on
 * this object, copying the source atlas's sprite list and cloning its material so that setting a
 * texture leaves the source material untouched. It then hides the sprite and asks ResourcesManager
 * to load the picture. When the result arrives, UpdateSprite puts the texture into the cloned
 * material and selects the sprite named after the tex type.
 */
using UnityEngine;
using Game.NewResources;
using System.Collections.Generic;

public class DescriptionDisplayPicture : GriffonBehaviour {

	// //////////////////////////////////////////
	// インスペクタパラメータ

	/// <summary> 画像表示用スプライト </summary>
	[SerializeField]
	private UISprite sprite;
	/// <summary> サンプルのアトラス </summary>
	[SerializeField]
	private UIAtlas sourceAtlas;
	/// <summary> サンプルのマテリアル </summary>
	[SerializeField]
	private Material sourcesMaterial;

	// //////////////////////////////////////////
	// Publicメソッド群

	/// <summary> ピクチャーを設定する </summary>
	public void SetupPicture( int picture_id, GriffonData.DescriptionDisplayTexType tex_type )
	{
		if( userAtlas == null ){
			userAtlas = gameObject.AddComponent<UIAtlas>();
			userAtlas.spriteList = new List<UIAtlas.Sprite>( sourceAtlas.spriteList );
			userAtlas.spriteMaterial = new Material( sourcesMaterial );
		}
		pictureId	 = picture_id;
		texType		 = tex_type;
		// The sprite stays hidden until a non-null texture arrives; a null result leaves it
		// hidden.
		sprite.enabled = false;
		// One notification object is reused, and each call overwrites its callback. UpdateSprite
		// reads texType from the field, which holds the latest request's value.
		loadNotification.OnResult = ( obj ) => {
			UpdateSprite( obj as Texture2D );
		};
		ResourcesManager.GetInstance().LoadPictureDescriptionDisplay( pictureId, loadNotification );
		
	}

	/// <summary> 処理 </summary>
	private void UpdateSprite( Texture2D tex )
	{
		if( tex == null ){
			return;
		}
		sprite.enabled = true;
		sprite.atlas = userAtlas;
		sprite.atlas.spriteMaterial.SetTexture( "_MainTex", tex );
		sprite.spriteName = GetTexTypeSpriteName( texType );
		sprite.UpdateUVs( true );
		sprite.MakePixelPerfect();
	}

	/// <summary> 破棄処理 </summary>
	void OnDestroy()
	{
		// Clearing the callback keeps a late load result from updating this destroyed component.
		loadNotification.OnResult = null;
	}

	// //////////////////////////////////////////
	// プライベート変数群

	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();
	private UIAtlas userAtlas;
	private int pictureId;
	private GriffonData.DescriptionDisplayTexType texType;

	// //////////////////////////////////////////
	// プライベートメソッド群

	private string GetTexTypeSpriteName( GriffonData.DescriptionDisplayTexType type )
	{
		// Sprite names in the atlas must match the enum member names, e.g. kCollect.
		return type.ToString();
	}
}
