/*
 * Shows one equipment item as a layered icon: the item picture, a rarity frame with up to two
 * enhancement marks, an equippable-job badge, a socket badge, markers for whether and by whom the
 * item is equipped, a packed marker and an optional filter overlay. Every SetItem overload leads
 * into _SetItem. _SetItem starts an asynchronous two-step load of the picture, then SetParts picks
 * sprite names for the other layers. The two load notifications are reused for every item set on
 * the icon and are detached in OnDestroy. TweenToIconPosition lets a caller slide a newly placed
 * icon in from another point on screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemIcon : UIItemIconBase
{
    /// <summary>
    /// Overlay choices for SetFilter; GetFilterName maps each one to a sprite name, and passing
    /// null instead of a value clears the overlay.
    /// </summary>
    public enum Filter
    {
        Black,
        White,
        Red,
    }

    [SerializeField]
    private UISprite m_itemSprite;  //!< アイテム画像

    [SerializeField]
    private UISprite m_raritySprite;    //!< レアリティ画像

    [SerializeField]
    private UISprite m_equipJobSprite;  //!< 装備職業画像
    
    [SerializeField]
    private UISprite plusSprite;        //強化アイコン
    
    [SerializeField]
    private UISprite plusPlusSprite;    //超強化アイコン

    [SerializeField]
    private UISprite m_socketSprite;    //!< ソケット画像

    [SerializeField]
    private UISprite m_activeEquipSprite;   //!< 現在操作中キャラクターが装備中アイコン画像

    [SerializeField]
    private UISprite m_otherEquipSprite;    //!< 操作中キャラ以外が装備しているアイコン画像

    [SerializeField]
    private UISprite m_filterSprite;    //!< フィルター

    [SerializeField]
    private UISprite packedSprite;  //!< 梱包中かどうかのアイコン

    [SerializeField]
    private TweenPosition m_tweenPosition;  //!< 移動

    /// <summary>
    /// SetIconOnly(true) turns this off together with BackPartsCorrect, so only the icon body stays
    /// visible.
    /// </summary>
    [SerializeField]
	private GameObject FrontPartsCorrect;
	[SerializeField]
	private GameObject BackPartsCorrect;

    
    /// <summary>
    /// スプライトを読み込んだ際の通知クラス。
    /// </summary>
    private Game.NewResources.ResourcesManager.LoadNotification atlasLoadNotification = new Game.NewResources.ResourcesManager.LoadNotification();
    /// <summary>
    /// Each notification is reused for every load this icon starts, so setting a new item replaces
    /// the pending callback rather than adding a second one.
    /// </summary>
    private Game.NewResources.ResourcesManager.LoadNotification iconLoadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

    
    /// <summary>
    ///	アイテムアイコンをセットアップする
    /// </summary>
    public static ItemIcon SetupItemIcon(GameObject prefab, GameObject parent, Vector3 pos, Vector3 scale)
    {
        // The base class's SetupIcon does the creation and placement; this method only fixes the
        // component type to ItemIcon.
        ItemIcon icon = SetupIcon<ItemIcon>(prefab, parent, pos, scale);
        return icon;
    }


    //	初期化
    void Awake()
    {
        // The icon starts with no filter overlay; SetFilter is the only place here that shows one.
        ClearSprite(m_filterSprite);
    }


    void OnDestroy()
	{
		// Detaches the load callbacks, so a load that finishes after destruction has no callback
		// of this object to run.
		atlasLoadNotification.OnResult = null;
		iconLoadNotification.OnResult = null;
	}
    
    
    /// <summary>
    /// ワールド座標を元に、指定ポジションに移動させるアニメーション再生 
    /// </summary>
    public void TweenToIconPosition( Vector3 world_position )
    {
		// Both a tween component and a parent are needed, because the start point is expressed in
		// the parent's local space.
		if(m_tweenPosition == null){return;}
		if(transform.parent == null){return;}

		//世界座標 を親オブジェクトのローカル座標へ変換する
		if(world_position == Vector3.zero){return;}

		// After the zero check, which skips the animation when no start point is given
		// (MultiItemSlot.GetDropPosition returns Vector3.zero unless overridden), the world offset
		// is converted to parent-local units by dividing by the x and y diagonal entries of the
		// parent matrix.
		Matrix4x4 parne_world = transform.parent.localToWorldMatrix;

		// For example, a target 0.5 world units to the right of the icon with m00 of 0.0025 gives
		// a local offset of 200; z is dropped so the icon stays in its plane.
		Vector3 dist_vec = world_position - transform.position;
		dist_vec.x = dist_vec.x / parne_world.m00;
		dist_vec.y = dist_vec.y / parne_world.m11;
		dist_vec.z = 0;

		// The icon is snapped to the offset first and then tweened back to zero, so it appears at
		// the start point and slides into its own place.
		m_tweenPosition.cachedTransform.localPosition = dist_vec;
		m_tweenPosition.position = dist_vec;
		m_tweenPosition.from = dist_vec;
		m_tweenPosition.to = Vector3.zero;

		// Reset before Play restarts a tween that may already have run, using the new from value.
		m_tweenPosition.Reset();	//アニメーション状態リセット
		m_tweenPosition.Play(/*forward:*/true);	//アニメーションスタート

    }
    

    /// <summary>
	///		アイテムを直接指定する
	/// </summary>
	public void SetItem(int item_id)
    {
        // Only table data is known here, so no equipped marker and no packed marker are shown.
        GriffonData.EquipmentItem item = EquipmentItemTableHelper.GetEquipItem(item_id);

        _SetItem(item, null, false);
    }

    /// <summary>
	///		装備情報をセットする
	/// </summary>
	public void SetItem(PossessionItemInfo item_info)
    {
        // Uses the possession's own equipped state and packed flag.
        _SetItem(item_info.ItemData, item_info.GetEquippedType(), item_info.IsPacked());
    }

    //設定されていない場合は操作中に装備してるかどうかを設定する
    public void SetItem(PossessionItemInfo item_info, Item.EquippedType? equiped_type)
    {
        // Works like the one-argument version, but the caller chooses the equipped marker; null
        // hides both equipped markers.
        _SetItem(item_info.ItemData, equiped_type, item_info.IsPacked());
    }

    /// <summary>
    ///		装備情報をセットする
    /// </summary>
    public void SetItem(GriffonData.EquipmentItem item)
    {
        _SetItem(item, null, false);
    }

    void _SetItem(GriffonData.EquipmentItem item, Item.EquippedType? equiped_type, bool is_packed)
    {
        // A null item returns before any sprite is touched, so the icon keeps whatever it showed
        // before.
        if (item == null)
        {
            return;
        }

        // The picture loads asynchronously, so the parts set below usually appear before the
        // picture does.
        SetEquipItemIconSprite(item.Icon);  // アイテムアイコン

        SetParts(item.rarity, item.rarityPlus, item.equipJobs, item.socketIconType, equiped_type, is_packed);
    }

    /// <summary>
    /// フィルター
    /// </summary>
    public void SetFilter(ItemIcon.Filter? filter)
    {
        // Cleared first so that a previous overlay does not remain when the new filter is null or
        // fails to set up.
        ClearSprite(m_filterSprite);

        if (SetupSprite(m_filterSprite, GetFilterName(filter)))
        {
            //アイコンに作用するものなので大きさはアイテムアイコンと同様にする
            m_filterSprite.cachedTransform.localScale = m_baseSizeObject.transform.localScale;
        }
    }


    //カラー設定
    public void SetIconColor(Color color)
    {
        // Only the picture, socket and rarity sprites are tinted; the enhancement, job and
        // equipped markers keep their color.
        m_itemSprite.color = color;
        m_socketSprite.color = color;
        m_raritySprite.color = color;
    }


    /// <summary>
    /// 装備アイテムアイコンスプライトを設定する
    /// </summary>
    private void SetEquipItemIconSprite(GriffonData.ItemIconData icon_data)
    {
        // Without icon data the picture is left as it was.
        if (icon_data == null)
        {
            return;
        }

        // Two-step load: the atlas arrives first and selects the sprite by sprite_id, then the
        // texture for the same tex_id is loaded into the atlas material.
        atlasLoadNotification.OnResult = (load_atlas) =>
        {
            GameObject atlas_obj = load_atlas as GameObject;
            if (atlas_obj == null)
            {
                return;
            }

            SetupAtlasObject(m_itemSprite, atlas_obj, icon_data.sprite_id.ToString(), 1);
            // Kept hidden until the texture arrives, so the sprite is not shown before its texture
            // is set.
            m_itemSprite.cachedGameObject.SetActive(false);
            
            iconLoadNotification.OnResult = (load_icon) =>
            {
                Texture2D texture = load_icon as Texture2D;
                m_itemSprite.cachedGameObject.SetActive(true);
                // The texture is placed into the atlas's sprite material as _MainTex; afterwards
                // the UVs are recomputed and the sprite is resized to the texture's pixels.
                m_itemSprite.atlas.spriteMaterial.SetTexture("_MainTex", texture);

                m_itemSprite.UpdateUVs(true);
                m_itemSprite.MakePixelPerfect();
            };
            
            SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadIconItemTex(icon_data.tex_id, iconLoadNotification);
        };

        // Starts the chain; a second call before the atlas arrives replaces the callback on the
        // same notification.
        SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadIconItemAtlas(icon_data.tex_id, atlasLoadNotification);
    }

    /// <summary>
    /// パーツ系の設定
    /// </summary>
    private void SetParts(
        Solleren.Griffon.Network.RARITY rarity,
        int rarity_plus,
        List<Solleren.Griffon.Network.JOB> equip_jobs,
        GriffonData.EquipSocketIconType? socket_icon_type,
        Item.EquippedType? equip_icon,
        bool is_packed
        )
    {
        //レアリティ数値
        var rarity_name = GetRaritySpriteName(rarity);
        // rarity_name, for example "SR", names the rarity frame; the enhancement marks use the
        // same name with "_icon" appended, for example "SR_icon".
        SetupSprite(m_raritySprite, rarity_name);
        rarity_name += GetAddRarityPlusName ();
        //強化アイコン
        if(rarity_plus >= 1){
            SetSpriteActive(plusSprite, true);
            SetupSprite(plusSprite, rarity_name);
        }else{
            SetSpriteActive(plusSprite, false);
        }

        //超強化アイコン
        if(rarity_plus >= 2){
            SetSpriteActive(plusPlusSprite, true);
            SetupSprite(plusPlusSprite, rarity_name);
        }else{
            SetSpriteActive(plusPlusSprite, false);

        }

        // The job badge name is built from a bitmask of the jobs that can equip the item.
        SetupSprite(m_equipJobSprite, GetEquipJobSpriteName(equip_jobs));
        
        // Socket types that share artwork are folded together before the name is built.
        var group_socket_icon_type = GroupSocketIconType(socket_icon_type);
        SetupSprite(m_socketSprite, GetSocketIconName(group_socket_icon_type));

        //現在操作中かどうか
        if (equip_icon != null)
        {
            // SelectedCharacter shows the active marker, and any other non-null value shows the
            // other-character marker, so exactly one of the two is visible.
            bool is_active_equip = equip_icon == Item.EquippedType.SelectedCharacter && equip_icon != null;
            SetSpriteActive(m_activeEquipSprite, is_active_equip);
            SetSpriteActive(m_otherEquipSprite, !is_active_equip);
        }
        else
        {
            // Without an equipped state both markers are hidden.
            SetSpriteActive(m_activeEquipSprite, false);
            SetSpriteActive(m_otherEquipSprite, false);
        }

        //梱包中
        SetSpriteActive(packedSprite, is_packed);
    }

    /// <summary>
    /// スプライトのアクティブ設定
    /// </summary>
    private void SetSpriteActive(UISprite sprite, bool enable)
    {
        // Null sprites are ignored, so optional parts can stay unassigned in the prefab.
        if (sprite == null)
        {
            return;
        }

        sprite.cachedGameObject.SetActive(enable);
    }


    /// <summary>
	///		レアリティからスプライト名を取得
	/// </summary>
	static public string GetRaritySpriteName(Solleren.Griffon.Network.RARITY rarity)
    {
        // Thresholds on the enum's numeric value step by 10: 25 is below 30 and gives "SR", and 50
        // or more gives "L".
        if ((int)rarity < 10)
            return "N";
        if ((int)rarity < 20)
            return "R";
        if ((int)rarity < 30)
            return "SR";
        if ((int)rarity < 40)
            return "UR";
        if ((int)rarity < 50)
            return "GR";
        return "L";
    }

    /// <summary>
    /// レアリティに付与されるアイコンのサフィックス取得
    /// </summary>
    static public string GetAddRarityPlusName()
    {
        // Suffix that SetParts appends to a rarity name to get the enhancement-mark sprite name.
        return "_icon";
    }
    /// <summary>
    ///		装備できる職業をラベルから取得
    /// </summary>
    private string GetEquipJobSpriteName(List<Solleren.Griffon.Network.JOB> equip_jobs)
    {
        // A null list, or a list containing none of the nine listed jobs, gives an empty name.
        if (equip_jobs == null)
        {
            return string.Empty;
        }

        int length = equip_jobs.Count;

        int make_num = 0;
        for (int i = 0; i < length; i++)
        {
            // Each job sets its own bit, grouped by family as 1-2-4, 16-32-64 and 256-512-1024, so
            // repeats add nothing and list order does not matter; DEFENDER_1st with CHARGER_1st
            // gives 16 | 256 = 272 and the name "equipjob272".
            switch (equip_jobs[i])
            {
                case Solleren.Griffon.Network.JOB.ATTACKER_1st:
                    make_num |= 1;
                    break;
                case Solleren.Griffon.Network.JOB.ATTACKER_SECOND_1:
                    make_num |= 2;
                    break;
                case Solleren.Griffon.Network.JOB.ATTACKER_SECOND_2:
                    make_num |= 4;
                    break;

                case Solleren.Griffon.Network.JOB.DEFENDER_1st:
                    make_num |= 16;
                    break;
                case Solleren.Griffon.Network.JOB.DEFENDER_SECOND_1:
                    make_num |= 32;
                    break;
                case Solleren.Griffon.Network.JOB.DEFENDER_SECOND_2:
                    make_num |= 64;
                    break;

                case Solleren.Griffon.Network.JOB.CHARGER_1st:
                    make_num |= 256;
                    break;
                case Solleren.Griffon.Network.JOB.CHARGER_SECOND_1:
                    make_num |= 512;
                    break;
                case Solleren.Griffon.Network.JOB.CHARGER_SECOND_2:
                    make_num |= 1024;
                    break;

                default:
                    break;
            }
        }

        if(make_num == 0){
            return string.Empty;
        }

        return "equipjob" + make_num.ToString();
    }

    /// <summary>
    ///	装備タイプ名を
    /// </summary>
    private string GetEquippedTypeName(Item.EquippedType? equiped_type)
    {
        // Maps SelectedCharacter to "E_icon01" and OtherCharacter to "E_icon02"; null or any other
        // value gives an empty string.
        if (!equiped_type.HasValue)
        {
            return string.Empty;
        }

        if (equiped_type.HasValue)
        {
            switch (equiped_type.Value)
            {
                case Item.EquippedType.SelectedCharacter: return "E_icon01";
                case Item.EquippedType.OtherCharacter: return "E_icon02";
            }
        }

        return string.Empty;
    }


	/// <summary>
	///	フィルター名
	/// </summary>
	private string GetFilterName(ItemIcon.Filter? filter)
    {
        // Null or an unlisted value gives an empty name, and SetFilter then shows no overlay.
        if (!filter.HasValue)
        {
            return string.Empty;
        }

        if (filter.HasValue)
        {
            switch (filter.Value)
            {
                case ItemIcon.Filter.Black: return "select";
                case ItemIcon.Filter.White: return "status";
                case ItemIcon.Filter.Red: return "error";
            }
        }

        return string.Empty;
    }

    /// <summary>
    ///	無限までグループ化した装備はスプライトが統合されるので
    ///	アイコンも同様に統合する
    /// </summary>
    /// <param name="socket_icon_type"></param>
    /// <returns></returns>
    private GriffonData.EquipSocketIconType? GroupSocketIconType(GriffonData.EquipSocketIconType? socket_icon_type)
    {
        // RedThree becomes RedTwo, WhiteFour and WhiteFive become WhiteThree, and BlackSeven and
        // BlackEight become BlackSix; null and every other value pass through unchanged.
        if (socket_icon_type != null)
        {
            if ((int)socket_icon_type == (int)GriffonData.EquipSocketIconType.RedThree)
            {
                return GriffonData.EquipSocketIconType.RedTwo;
            }
            else if ((int)socket_icon_type == (int)GriffonData.EquipSocketIconType.WhiteFour 
                        || (int)socket_icon_type == (int)GriffonData.EquipSocketIconType.WhiteFive)
            {
                return GriffonData.EquipSocketIconType.WhiteThree;
            }
            else if((int)socket_icon_type == (int)GriffonData.EquipSocketIconType.BlackSeven
                        || (int)socket_icon_type == (int)GriffonData.EquipSocketIconType.BlackEight)
            {
                return GriffonData.EquipSocketIconType.BlackSix;
            }
        }

        return socket_icon_type;
    }

	/// <summary>
	/// ソケットアイコン名
	/// </summary>
	private string GetSocketIconName(GriffonData.EquipSocketIconType? socket_icon_type)
    {
        if (socket_icon_type == null)
        {
            return string.Empty;
        }

        // The name uses the enum's numeric value, so after grouping RedThree produces the same
        // name as RedTwo.
        return "socket_" + ((int)socket_icon_type).ToString();
    }

	/// <summary>
	/// 枠以外を表示するかどうか
	/// </summary>
	/// <param name="isActive">true: アイコンのみ</param>
	public void SetIconOnly(bool isActive) {
		// true hides both part objects so only the icon body remains; false shows them again.
		UIUtility.SetActive(FrontPartsCorrect, !isActive);
		UIUtility.SetActive(BackPartsCorrect, !isActive);
	}
}
