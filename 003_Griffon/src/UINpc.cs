/*
 * Displays a navigation character's portrait by loading its image asynchronously into a private
 * copy of a source atlas. SetCharacter skips the work when the id is already shown. Otherwise
 * UpdateCharacter records the data, hides the sprite and asks ResourcesManager for the picture.
 * UpdateSprite then applies the texture, picks the sprite name, resizes the sprite and sets its
 * scale by ScaleType. An optional completion action waits until the sprite updates, and OnDestroy
 * clears both callbacks so a late load does nothing.
 */
using GriffonData;
using System.Collections.Generic;
using Game.NewResources;
using UnityEngine;

public class UINpc : GriffonBehaviour
{
	/**@brief ScaleTypeのEnum */
    public enum ScaleType
    {
        Normal,	/**@brief 通常 */
        Navi,	/**@brief ナビゲーション画像用 */
        Drama,	/**@brief ドラマ画像用 */
        Fix,	/**@brief 元に戻す */
    };
	
	/**
	 * @brief コモン用名称
	 */
    private const string commonSpriteName = "Common";
	/**
	 * @brief 画像用となるSpriteの参照
	 */
    [SerializeField]
    private UISprite sprite;
	/**
	 * @brief 元となるアトラスの参照
	 */
    [SerializeField]
    private UIAtlas sourceAtlas;
	/**
	 * @brief 元となるマテリアルの参照
	 */
    [SerializeField]
    private Material sourcesMaterial;
	/**
	 * @brief スケールのタイプ
	 */
    [SerializeField]
    private ScaleType scaleType;
	
	/**
	 * @brief 使うアトラス(コンポーネントでもある)
	 */
    private UIAtlas userAtlas;
	/**
	 * @brief キャラクタデータ
	 */
    private NaviCharacterData charaData;
	/**
	 * @brief 退避したスケール
	 */
    private Vector3 saveScale;


	/**
	 * @brief 取得できるキャラクタID
	 */
    public int CharacterId { get; private set; }
	
	/**
	 * @brief リソースマネージャーに渡す通知用情報クラス
	 */
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();
	
	/**
	 * @brief 画像が読み込まれて特定処理を開始したかチェックする為のオブジェ
	 */
    private System.Action OnSpriteUpdate { get; set; }

    /// <summary>
    /// The saved scale is what ScaleType.Fix puts back after each load.
    /// </summary>
    void Awake()
    {
		//初期スケールを退避する
        this.saveScale = this.sprite.gameObject.transform.localScale;
    }
	
	/**
	 * @brief 削除時処理.
	 */
    void OnDestroy()
    {
		//通知元はおいかけてくるのでnullにする
        loadNotification.OnResult = null;
        OnSpriteUpdate = null;
    }

	/**
	 * @brief キャラクタID指定で変更
	 */
    public void SetCharacter(int character_id)
    {
		// CharacterId starts at 0, so asking for id 0 on a new instance counts as already shown
		// and loads nothing.
		if( this.CharacterId != character_id )
		{
			this.UpdateCharacter( NavigationCharacterTableHelper.GetNavigationCharacterData( character_id ) );
		}
    }

	/**
	 * @brief キャラクタ変更
	 */
    public void SetCharacter(NaviCharacterData data)
    {
		if( this.CharacterId != data.characterId )
		{
			this.UpdateCharacter( data );
		}
	}
    /// <summary>
    /// When the id already matches, OnComplete runs at once; otherwise it is chained onto
    /// OnSpriteUpdate and runs after the texture is applied.
    /// </summary>
    public void SetCharacter(NaviCharacterData data, System.Action OnComplete )
    {
        if ( this.CharacterId != data.characterId ) {
            this.OnSpriteUpdate += OnComplete;
            this.UpdateCharacter( data );
        } else {
            OnComplete();
        }
    }
    void UpdateCharacter(NaviCharacterData data)
    {
        // A null lookup result leaves the current character and id unchanged.
        if (data == null) {
            return;
        }
        this.CharacterId = data.characterId;
        this.charaData = data;

		//アトラスを作成する
        if (this.userAtlas == null)
        {
			//アトラスを自らに追加する
            this.userAtlas = this.gameObject.AddComponent<UIAtlas>();
			//元の変数からコピー。
            this.userAtlas.spriteList = new List<UIAtlas.Sprite>(this.sourceAtlas.spriteList);
            this.userAtlas.spriteMaterial = new Material(this.sourcesMaterial);
        }

        this.sprite.enabled = false;

        //画像を読み込み
        //Notificationのコールバックはここで作成、解放時にnullにしている
        this.loadNotification.OnResult = obj => UpdateSprite(obj as Texture2D);
        SingletonClass<ResourcesManager>.GetInstance().LoadPictureNpc(this.charaData.imageId, this.loadNotification );
    }

	/**
	 * @brief スプライトを更新
	 */
    void UpdateSprite(Texture2D tex)
    {
        // A null texture leaves the sprite hidden, as UpdateCharacter left it, and any queued
        // completion action stays pending.
        if (tex == null)
        {
            return;
        }
		//スプライトを表示に
        this.sprite.enabled = true;
		
		//スプライトの設定をplayerコンポーネントから自らのコンポーネントの物に切り替える
        this.sprite.atlas = this.userAtlas;
		//マテリアルにテクスチャを設定
        this.sprite.atlas.spriteMaterial.SetTexture("_MainTex", tex);
		
		//スプライト名をキャラクタのイメージidに設定
        if (this.charaData.isExclusiveSprite)
        {
            // An exclusive sprite is named after the image id, so image 15 uses sprite "15"; other
            // characters share the Common sprite.
            this.sprite.spriteName = this.charaData.imageId.ToString();
        }
        else
        {
            this.sprite.spriteName = commonSpriteName;
        }
		
		//スプライトを切り替えた上　でのuvを更新する
        sprite.UpdateUVs(true);
		//uvを再更新したうえでのスプライトサイズの再調整
        sprite.MakePixelPerfect();
    
		//スケールタイプに応じて処理
        switch(scaleType)
        {
        // Normal keeps the scale that MakePixelPerfect produced, while Navi and Drama take the
        // scale from the character table.
        case ScaleType.Navi:
            sprite.gameObject.transform.localScale = NavigationCharacterTableHelper.naviScale(charaData);
            break;
        case ScaleType.Drama:
            sprite.gameObject.transform.localScale = NavigationCharacterTableHelper.dramaScale(charaData);
            break;
        case ScaleType.Fix:
            sprite.gameObject.transform.localScale = saveScale;
            break;
        } 
        if (OnSpriteUpdate != null) {
            OnSpriteUpdate();
            // Cleared after one call, so queued actions run once per load.
            OnSpriteUpdate = null;
        }
    }
}
