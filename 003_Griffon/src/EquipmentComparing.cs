using UnityEngine;

using Griffon.Models;

using Solleren.Griffon.Network;

/// <summary>
/// 対象装備品と比較する装備品の比較画面
/// </summary>
public class EquipmentComparing : WindowBase
{
    [SerializeField] private EquipmentItemDetail m_equipmentItemDetail = null;
    [SerializeField] private SelectedItemDetail m_selectedItemDetail = null;
    [SerializeField] private GameButton m_equipmentBtn = null;
    [SerializeField] private GameObject m_removeBtn = null;
    [SerializeField] private UISprite arrowSprite;

    [SerializeField] string halfOpenAnimName;
    
    [SerializeField] string fullOpenAnimName;

    [SerializeField] string halfToFullOpenAnimName;

    private bool isHalfOpened;

    private bool m_isOpenConfirmdialog = false;

    private bool isCostume;

    private EQUIPPED_POSITION equippedPosition;
    private PossessionItemInfo equipmentItemInfo;

    #region Window overrides
    /// <summary>
    /// 開く
    /// </summary>
    protected override void Opened()
    {
        base.Opened();
        
        Griffon.EventEquipItemList e = new Griffon.EventEquipItemList();
        e.listPosition = equippedPosition;
    }

    #endregion

    #region Function
    /// <summary>
    /// 開く
    /// </summary>
    /// <param name="equippedItemInfo">装着している装備品</param>
    /// <param name="selectedItemInfo">選択している装備品</param>
    /// <param name="slot">装備スロット</param>
    /// <param name="halfOpen">半開き状態にするかどうか</param>
    /// <param name="isCostume">コスチュームかどうか</param>
    public void OpenWindow(PossessionItemInfo equippedItemInfo, PossessionItemInfo selectedItemInfo, EQUIPPED_POSITION slot, bool halfOpen, bool isCostume)
    {
        this.isCostume = isCostume;


        m_openAnimClipName = GetOpenAnimClipName(isHalfOpened, halfOpen);
        m_closeAnimClipName = halfOpen ? halfOpenAnimName : fullOpenAnimName;

        // 開いてないとき、または半開き状態と違うときのみ
        if (!IsOpen() || isHalfOpened != halfOpen)
        {
            Open();
        }

        isHalfOpened = halfOpen;
        // 状態更新
        equipmentItemInfo = equippedItemInfo;
        equippedPosition = slot;
        // 対象装備品情報がなければ非表示、あれば詳細更新
        if (equipmentItemInfo == null)
        {
            m_equipmentItemDetail.HideItemDetail();
            m_removeBtn.SetActive(false);
        }
        else
        {
            m_equipmentItemDetail.SetItemDetail(equipmentItemInfo);
            m_removeBtn.SetActive(halfOpen);
        }

        // 比較対象装備品情報更新
        m_selectedItemDetail.SetItemDetail(selectedItemInfo, !isCostume);

        // どちらかの装備品がないか装着中の素質品を比較対象品にした場合は装着ボタンを押せないように
        m_equipmentBtn.SetButtonLock(selectedItemInfo == null || selectedItemInfo.IsEquipped());
        // 比較対象がある場合のみ矢印を表示する
        arrowSprite.enabled = !halfOpen;

    }

    public override void Close()
    {
        base.Close();
    }

    #endregion

    string GetOpenAnimClipName(bool isHalfOpened, bool willHalfOpen)
    {
        if (IsOpen() && isHalfOpened && !willHalfOpen)
        {
            return halfToFullOpenAnimName;
        }

        return willHalfOpen ? halfOpenAnimName : fullOpenAnimName;
    }

    #region UGUI Event
    private void BackBtn_Click()
    {
        Close();
    }

    /// <summary>
    /// 装備するボタンが押された時の処理
    /// </summary>
    private void EquipmentBtn_Click()
    {
        if (m_isOpenConfirmdialog)
        {
			CommonDialog.Open_OkCancel(StringTableHelper.GetStringData (45, 0), CB_EquipmentWarning);
        }
        else
        {
            RequestEquipItem();
        }
    }

    /// <summary>
    /// 装備の対象スロット内にサブの装備品が
    /// </summary>
    private bool IsExistSubItem(EQUIPPED_POSITION position)
    {
        EQUIPPED_POSITION[] subPositions = ItemInventoryModel.GetRelativeEquipSubPositions(position);

        if (subPositions != null)
        {
            for (int i = 0; i < subPositions.Length; ++i)
            {
                if (SelectedChara.GetEquipmentItem(subPositions[i]) != 0)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 外すボタンが押された時の処理
    /// </summary>
    private void RemoveBtn_Click()
    {
        if (isCostume)
        {
            ItemInventoryModel.Get().RequestRemoveEquippedCostumeItem(equippedPosition);
        }
        else if (!ItemInventoryModel.Get().IsMultiEquipmentMode && IsExistSubItem(equippedPosition))
        {
			CommonDialog.Open_OkCancel(
					StringTableHelper.GetStringData (45, 4),
                    () =>
                    {
                        // ２つ以上装備可にしていない シングルモード
                        ItemInventoryModel.Get().RequestRemoveEquippedItem(equippedPosition);
                    }, null);
        }
        else
        {
            ItemInventoryModel.Get().RequestRemoveEquippedItem(equippedPosition);
        }
    }

    void CB_EquipmentWarning(CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog)
    {
        switch (select_btn)
        {
            case CommonDialog.ButtonType.OK:
                RequestEquipItem();
                break;
        }
        // 必ず閉じる処理をする
        dialog.Close();
    }
    #endregion

    private void RequestEquipItem()
    {
        m_equipmentBtn.SetButtonLock(true);

        if (isCostume)
        {
            ItemInventoryModel.Get().RequestEquipCostumeItem(equippedPosition);
        }
        else
        {
            ItemInventoryModel.Get().RequestEquip(equippedPosition);
        }
    }

    private void Start()
    {
        // 通知登録する。
        ItemInventoryModel.Get().NotifyEquippedItem += this.OnNotifyEquippedItem;
        ItemInventoryModel.Get().NotifyRemovedItem += this.OnNotifyRemovedItem;
        ItemInventoryModel.Get().NotifyEquippedCostumeItem += this.OnNotifyEquippedItem;
        ItemInventoryModel.Get().NotifyRemovedCostumeItem += this.OnNotifyRemovedItem;


    }

    private void OnDestroy()
    {
        // 通知解除する。
        ItemInventoryModel.Get().NotifyEquippedItem -= this.OnNotifyEquippedItem;
        ItemInventoryModel.Get().NotifyRemovedItem -= this.OnNotifyRemovedItem;
        ItemInventoryModel.Get().NotifyEquippedCostumeItem -= this.OnNotifyEquippedItem;
        ItemInventoryModel.Get().NotifyRemovedCostumeItem -= this.OnNotifyRemovedItem;
    }

    private void OnNotifyEquippedItem(EQUIPPED_POSITION pos, PossessionItemInfo item)
    {
        this.Close();

#if UNITY_EDITOR
        if (WindowManager.GetWindow(Window.WindowIndex.EquipmentDetailList) == null)
        {
            Debug.LogError("EquipmentDetailList is not exist.");
        }
#endif

        WindowManager.Close(Window.WindowIndex.EquipmentDetailList);
    }

    private void OnNotifyRemovedItem(EQUIPPED_POSITION pos)
    {
        this.Close();

#if UNITY_EDITOR
        if (WindowManager.GetWindow(Window.WindowIndex.EquipmentDetailList) == null)
        {
            Debug.LogError("EquipmentDetailList is not exist.");
        }
#endif

        WindowManager.Close(Window.WindowIndex.EquipmentDetailList);

        this.m_equipmentItemDetail.HideItemDetail();
        this.m_removeBtn.SetActive(false);
    }

    Solleren.Griffon.Network.CharacterInfo SelectedChara
    {
        get
        {
            return UserInfoModel.Get().GetSelectedCharacter();
        }
    }
}
