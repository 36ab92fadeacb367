/*
 * Shows a loaded picture on an NGUI sprite by giving the sprite its own atlas, built once from the
 * source atlas's sprite list and a copy of the source material. SetupPicture hides the sprite and
 * asks the resource manager for the picture. When the texture arrives, UpdateSprite places it in
 * the copied material and shows the sprite again. OnDestroy clears the notification's callback so
 * a later result no longer reaches this object.
 */
using UnityEngine;

public class UIAllianceImage : GriffonBehaviour
{
	/// <summary>
	/// ソースのスプライト
	/// </summary>
	[SerializeField]
	private UISprite sprite;

	/// <summary>
	/// スプライトが参照するアトラス
	/// </summary>
	[SerializeField]
	private UIAtlas sourceAtlas;

	/// <summary>
	/// 複製元のマテリアル
	/// </summary>
	[SerializeField]
	private Material sourcesMaterial;

	/// <summary>
	/// 複製して使用するマテリアル
	/// </summary>
	private UIAtlas userAtlas;

	/// <summary>
	/// 表示対象の画像ID
	/// </summary>
	private int pictureId;

	/// <summary>
	/// ロード通知用
	/// </summary>
    private Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

	void OnDestroy()
	{
		loadNotification.OnResult = null;
	}

	/// <summary>
	/// 指定した画像を表示する
	/// </summary>
	/// <param name="picture_id">Picture_id.</param>
	public void SetupPicture(int picture_id)
	{
		if( userAtlas == null )
		{
			//この状態の時に代入操作を行っても変化しないのでチェックする
			if( ! gameObject.IsActiveInHierarchy() )
			{
				return;
			}
			userAtlas = gameObject.AddComponent<UIAtlas>();
			//必要な要素をコピー
			userAtlas.spriteList = new System.Collections.Generic.List<UIAtlas.Sprite>( sourceAtlas.spriteList );
			// Because the material is a new copy, setting _MainTex later changes only this sprite
			// and not others that use sourceAtlas.
			userAtlas.spriteMaterial = new Material( sourcesMaterial );
		}

		pictureId = picture_id;

		//非表示にしておく
		sprite.enabled = false;

		loadNotification.OnResult = (obj) =>
		{
			UpdateSprite( obj as Texture2D );
		};

        SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadPictureAllianceImage(pictureId, loadNotification);
	}
	
	void UpdateSprite( Texture2D tex )
	{
		if( tex == null )
		{
			return;
		}
		

		//表示を有効に
		sprite.enabled = true;
		//再度再代入で書き換える
		sprite.atlas = userAtlas;
		sprite.atlas.spriteMaterial.SetTexture("_MainTex",tex);
		//スプライト名はテクスチャインポータ定義時に決めている物に合わせる
		sprite.spriteName = "Flag";
		//正常に機能しないのでもう一発調整
		sprite.UpdateUVs(true);
		//テクスチャの幅を元にサイズ調整
		sprite.MakePixelPerfect();
	}

}
