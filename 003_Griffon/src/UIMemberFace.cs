/*
 * Builds a character face image for a sprite. Each SetFace overload copies appearance and
 * equipment fields from a different model into a MemberInfo and calls Set. Set shows a loading
 * icon, loading its prefab on first use, and then Make asks SnapshotManager for a texture. When
 * the newest requested member's texture arrives, SetTexture puts it into a per-instance atlas and
 * material, scales the sprite and hides the icon.
 */
using Solleren.Griffon.Network;
using Griffon.Models;
using UnityEngine;
using Game.NewResources;
using System.Collections.Generic;

/// <summary>
/// 顔画像を作るよ。
/// </summary>
public class UIMemberFace : GriffonBehaviour
{
	[SerializeField]
	UISprite sprite;
	/// <summary>
	/// Created from the loaded prefab on the first Set and reused afterwards.
	/// </summary>
	UIIconLoading loadIcon;

	[SerializeField]
	UIAtlas sourceAtlas;

	[SerializeField]
	Material sourcesMaterial;

	Texture2D tex;
	UIAtlas userAtlas;
	int id;

	/// <summary>
	/// 顔画像作成・・・
	/// </summary>
	public void SetFace(MemberInfoModel member_model)
	{
		// Nothing is requested when no sprite is assigned.
		if (sprite == null) return;

		var memberInfo = new MemberInfo();

		memberInfo.Id = member_model.Id;
		memberInfo.Gender = member_model.Gender;

		memberInfo.Hairstyle = member_model.Hairstyle;
		memberInfo.Haircolor = member_model.Haircolor;
		memberInfo.Face = member_model.Face;

		memberInfo.JobCode = (int)member_model.Job;

		memberInfo.EquipHead = member_model.EquipHead;
		memberInfo.EquipBody = member_model.EquipBody;
		memberInfo.EquipAccessory1 = member_model.EquipAccessory1;
		memberInfo.EquipAccessory2 = member_model.EquipAccessory2;

		memberInfo.Angle = member_model.Angle;

		Set( memberInfo );
	}
	public void SetFace( OneUserCharacterInfoModel model )
	{
		if ( sprite == null ) return;

		var memberInfo = new MemberInfo();

		memberInfo.Id = model.Id;
		memberInfo.Gender = model.Gender;

		memberInfo.Hairstyle = model.Hairstyle;
		memberInfo.Haircolor = model.Haircolor;
		memberInfo.Face = model.Face;

		memberInfo.JobCode = (int)model.JobCode;

		memberInfo.EquipHead = model.EquipHead;
		memberInfo.EquipBody = model.EquipBody;
		memberInfo.EquipAccessory1 = model.EquipAccessory1;
		memberInfo.EquipAccessory2 = model.EquipAccessory2;

		memberInfo.Angle = model.Angle;
		Set( memberInfo );
	}
	public void SetFace(OneUserInfoModel model)
	{
		if (sprite == null) return;

		var memberInfo = new MemberInfo();

		memberInfo.Id = model.Id;
		memberInfo.Gender = model.Gender;

		memberInfo.Hairstyle = model.Hairstyle;
		memberInfo.Haircolor = model.Haircolor;
		memberInfo.Face = model.Face;

		memberInfo.JobCode = (int)model.JobCode;

		memberInfo.EquipHead = model.EquipHead;
		memberInfo.EquipBody = model.EquipBody;
		memberInfo.EquipAccessory1 = model.EquipAccessory1;
		memberInfo.EquipAccessory2 = model.EquipAccessory2;

		memberInfo.Angle = model.Angle;
		Set(memberInfo);
	}


  /// <summary>
  /// One notification object is reused by every Set, and its OnResult is replaced each time.
  /// </summary>
  Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

  void OnDestroy()
  {
    // Drops the callback so a load finishing after destruction has no handler of this component to
    // run.
    loadNotification.OnResult = null;
  }


  //自動計算ではスケールがおかしくなるので
  //パラメータを足しておきバランスを取っておく
  [SerializeField]
  private float faceWidth = 100;

  [SerializeField]
  private float faceHeight = 100;

  //Textureの解放をしないがtrueしておく
  [SerializeField]
  bool needHoldTexture = true;


  bool updateEnable    = false;
  bool isDuringTheCreation = false;  // 画像作成中かどうか

  void OnEnable()
  {
    updateEnable = true;
  }

  /// <summary>
  /// On the first frame after enabling, hides a leftover loading icon unless a face build is still
  /// pending. Set clears the flag so this cannot hide a fresh icon.
  /// </summary>
  void Update()
  {
    if(updateEnable )
    {
      updateEnable = false;
      if(!isDuringTheCreation )
      {
        if( loadIcon )
        {
          loadIcon.gameObject.SetActive( false );
        }
      }
    }
  }


	/// <summary>
	/// 顔作る！
	/// </summary>
	void Set(MemberInfo member_info)
	{
    isDuringTheCreation = true;
    updateEnable   = false; 

    // The icon prefab is loaded on first use, and Make runs only once it has arrived. A second Set
    // before then replaces OnResult, so the callback builds the latest member.
    if (loadIcon == null)
    {
      loadNotification.OnResult = (object obj) =>
      {
        var go = obj as GameObject;
        var size = new Vector3( this.faceWidth, this.faceHeight, 1.0f );

        this.loadIcon = UIIconLoading.SetupLoading( go, this.gameObject, size );

        Make( member_info );
      };

      SingletonClass<ResourcesManager>.GetInstance()
            .DataLoad(ResourceID.IconLoading, loadNotification);   // ローディング
    }
    else
    {
      loadIcon.gameObject.SetActive(true);
      Make( member_info );
    }
	}

	void Make( MemberInfo member_info )
  {
		// さっきのやつ作成しているかもなので取っておく
    id = member_info.Id;

    MonoInstance<SnapshotManager>.GetInstance().Request(member_info,needHoldTexture,(arg1, arg2) =>
    {
			// Late results are dropped: request member 5 then member 8, and member 5's texture
			// arrives with id already 8, so it is ignored.
			if( arg1.Id != id) return;

      SetTexture(arg2);
		});
	}
  
  
	/// <summary>
	/// もらってきたTextureをUIにセットする
	/// </summary>
	void SetTexture(Texture2D create_tex)
	{
		if (sprite == null) return;
		
		tex = create_tex;

    if (userAtlas == null)
    {
      // The atlas component is added once, with a copy of the source sprite list, so this face's
      // texture stays off the shared atlas.
      userAtlas = this.gameObject.AddComponent< UIAtlas >();
      userAtlas.spriteList = new List< UIAtlas.Sprite >( this.sourceAtlas.spriteList );
    }

    // A fresh copy of sourcesMaterial per texture keeps the shared material unchanged.
    userAtlas.spriteMaterial = new Material( this.sourcesMaterial );

    sprite.atlas = userAtlas;
    sprite.atlas.spriteMaterial.SetTexture( "_MainTex", this.tex );
    sprite.UpdateUVs( true );
		sprite.MakePixelPerfect();
		// The serialized size overrides the scale that MakePixelPerfect set.
		sprite.transform.localScale = new Vector3(faceWidth,faceHeight,0);
    		
		if( loadIcon != null )
		{
			loadIcon.gameObject.SetActive(false);
		}

    isDuringTheCreation = false;
	}
	
	
	// サイズが見にくい場合があるのでちゃんと出すようにしておいた。
	// 設定するときはここに数字足してね。
	public void OnDrawGizmos()
	{
		if (!gameObject.IsActiveInHierarchy()) return;
		
		var mat = gameObject.transform.localToWorldMatrix;
		Gizmos.color = Color.red;
		// The box is scaled by the x and y diagonal terms of the local-to-world matrix.
		Gizmos.DrawWireCube(transform.position, new Vector3(faceWidth * mat.m00 , faceHeight * mat.m11, 0));	
		
		// Copies the sprite's local scale back into faceWidth and faceHeight whenever gizmos draw,
		// so these fields follow the sprite as edited in the scene.
		if (sprite != null)
		{
			faceWidth = sprite.gameObject.transform.localScale.x;
			faceHeight = sprite.gameObject.transform.localScale.y;
		}
	}
}
