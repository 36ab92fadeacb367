/*
 * A popup that shows one owned item's name, rarity and enhancement level, its three prefix lines
 * and its icon. OpenItemInfoWindow asks WindowManager for the window, opens it and then calls
 * SetItem. The first SetItem loads the icon prefab and places it under m_collectObject at
 * m_dummyIcon's local position and scale; later calls reuse that icon. The load notification is
 * detached in OnDestroy, and OnDrawGizmos outlines the dummy's area in the editor.
 */
using UnityEngine;
using Game.NewResources;

public class ItemInfoWindow : WindowBase
{
    // ゲームオブジェクト
    public GameObject m_collectObject;

    // UI用
    public UILabel m_nameLabel;
    public UILabel m_levelLabel;
    public UILabel m_atkParamLabel;
    public UILabel m_matkParamLabel;
    public UILabel m_defParamLabel;
    public UILabel m_mdefParamLabel;
    public UILabel m_prefix1Label;
    public UILabel m_prefix2Label;
    public UILabel m_prefix3Label;

    /// <summary>
    /// Only its local position and scale are read, to place the real icon and to draw the gizmo
    /// box.
    /// </summary>
    public GameObject m_dummyIcon;	//!< アイコン配置用ダミー

    //	アイテムアイコン
    private ItemIcon m_itemIcon;

    /// <summary>
    /// ロードした際の通知クラス。
    /// </summary>
    private Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();

    static public void OpenItemInfoWindow( PossessionItemInfo item )
    {
        // Open runs before SetItem, so the labels are filled on a window that is already open.
        WindowManager.PerformedToCreateAndWindow<ItemInfoWindow>((window) =>
        {
            window.Open();
            window.SetItem( item );
        });
    }

    // Use this for initialization
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }


    void OnDestroy()
    {
        // Detaches the callback in case the icon prefab load finishes after this window is gone.
        loadNotification.OnResult = null;
    }

    //---------------------------------------------------------------------------
    //! @brief 表示.
    //---------------------------------------------------------------------------
    public override void Open()
    {
        base.Open();
    }

    //---------------------------------------------------------------------------
    //! @brief 閉じる.
    //---------------------------------------------------------------------------
    public override void Close()
    {
        base.Close();
    }

    //---------------------------------------------------------------------------
    //! @brief 閉じるボタン.
    //---------------------------------------------------------------------------
    private void Btn_Close(GameObject gameObject)
    {
        Close();
    }

    /// <summary>
    ///	アイテムアイコン
    /// </summary>
    public void SetItem(PossessionItemInfo item)
    {
        // A null item leaves every label and the icon as they were.
        if (item == null)
        {
            return;
        }

        if (item.ItemData != null)
        {
            string str = string.Empty;
            // The level line reads like "<rarity text>:Lv 3"; it stays unchanged when ItemData is
            // null.
            str += DatabaseAsset.GetRarityText(item.ItemData.rarity) + ":" + "Lv " + item.Info.EnhanceLevel.ToString();

            SetText(str, m_levelLabel);
        }

        // Each prefix slot uses its own level, and an empty slot clears its label.
        SetPrefixText(item.Prefix1Data, item.Info.PrefixSlot1Level, m_prefix1Label);
        SetPrefixText(item.Prefix2Data, item.Info.PrefixSlot2Level, m_prefix2Label);
        SetPrefixText(item.Prefix3Data, item.Info.PrefixSlot3Level, m_prefix3Label);

        //	アイテムアイコン
        if (m_itemIcon == null)
        {
            // The icon is created only once; m_itemIcon stays null until the prefab arrives, so
            // this callback applies the item.
            loadNotification.OnResult = (obj) =>
            {
                GameObject itemIconObject = obj as GameObject;

                m_itemIcon = ItemIcon.SetupItemIcon(
                        itemIconObject,
                        m_collectObject,
                        m_dummyIcon.transform.localPosition,
                        m_dummyIcon.transform.localScale);

                m_itemIcon.SetItem(item);

            };
            SingletonClass<ResourcesManager>.GetInstance().DataLoad(ResourceID.ItemIcon, loadNotification);
        }
        else
        {
            m_itemIcon.SetItem(item);
        }

        // 名前
        SetText(item.ItemData != null ? item.ItemData.name : string.Empty, m_nameLabel);
    }

    private void SetText(string text, UILabel label)
    {
        // Missing labels are skipped, so the prefab may leave some unassigned.
        if (label == null)
        {
            return;
        }

        label.text = text;
    }

    private void SetPrefixText(GriffonData.PrefixData prefix_data, int lv, UILabel label)
    {
        if (prefix_data != null)
        {
            // The text comes from the prefix parameters at that level, followed by " Lv " and the
            // level, for example "<text> Lv 2".
            var prefix = PrefixTableHelper.GetParam(prefix_data, lv);
            SetText(prefix.exText + " Lv " + lv, label);
        }
        else
        {
            SetText(string.Empty, label);
        }
    }


    //	ダミーの場所にGizmo表示
    public void OnDrawGizmos()
    {
        if (!gameObject.IsActiveInHierarchy())
        {
            return;
        }

        //アイテムアイコンのスケールに併せて表示させる
        Vector3 dummy_icon_pos = transform.position;
        // The dummy's local offset and size are turned into world units with the x and y scale
        // from this window's world matrix, and z is flattened, so the red box marks where the icon
        // will sit.
        Matrix4x4 world = transform.localToWorldMatrix;

        float localScaleX = world.m00;
        float localScaleY = world.m11;

        Gizmos.color = Color.red;
        Vector3 set_world_pos = dummy_icon_pos;
        set_world_pos.x += m_dummyIcon.transform.localPosition.x * localScaleX;
        set_world_pos.y += m_dummyIcon.transform.localPosition.y * localScaleY;

        Vector3 world_size = m_dummyIcon.transform.localScale;
        world_size.x *= localScaleX;
        world_size.y *= localScaleY;
        world_size.z = 0;

        Gizmos.DrawWireCube(set_world_pos, world_size);
    }


}
