/*
 * Draws one row of the equipment-set list, either a saved set (non-null Info) or a slot for buying
 * a new set (null Info). SetItem stores the set, a one-based index and the current job, then
 * redraws; the row height is switched per mode via lineUpItem. Buttons equip the whole set after
 * confirmation, open its detail, register the selected character into the set, or buy a new set
 * for 1000 CP. Buying routes to the CP shop when the user is short.
 */
using System;
using Griffon;

using Solleren.Griffon.Network;

using UnityEngine;

public class UIEquipmentSetListItem : UIListItemBase
{
    Griffon.Models.EquipmentSetModelInfo Info { get; set; }
    int Index { get; set; }
    JOB NowJob { get; set; }

    [SerializeField] private GameObject setItemRoot;
    [SerializeField] private UIJobIcon setJobIcon;
    [SerializeField] private UILabel setNameLabel;
    [SerializeField] private GameObject filterObj;
    [SerializeField] private GameButton equipButton;
    [SerializeField] private int setItemHeight = 100;

    [SerializeField] private GameObject buyItemRoot;
    [SerializeField] private UILabel buyItemLabel;
    [SerializeField] private UILabel priceLabel;
    [SerializeField] private int buyItemHeight = 100;

    void Start()
    {
    }

    void Update()
    {

    }

    public void SetItem(Griffon.Models.EquipmentSetModelInfo info, int index, JOB now_job)
    {
        Info = info;
        // Index is one-based: list position 0 becomes 1. This value is shown in the buy label and
        // passed to Register and AddSet.
        Index = index + 1;
        NowJob = now_job;

        UpdateItem();
    }

    private void UpdateItem()
    {
        setItemRoot.SetActive(Info != null);
        buyItemRoot.SetActive(Info == null);

        // Used here only for the price label. OnBuyNewSetButton checks CP against its own local
        // 1000.
        var NeedCp = 1000;

        if (Info != null)
        {
            // A set with no job shows no filter but keeps the equip button locked. A set for
            // another job gets both the filter and the lock. Only a set matching NowJob can be
            // equipped.
            filterObj.SetActive((Info.Job != null) && (Info.Job != NowJob));
            equipButton.SetButtonLock((Info.Job == null) || (Info.Job != NowJob));
            setJobIcon.SetJob(Info.Job);
            setNameLabel.text = Info.Name;
            lineUpItem.m_height = setItemHeight;
        }
        else
        {
            filterObj.SetActive(false);

            buyItemLabel.text = string.Format(StringTableHelper.GetStringData(45, 114), Index);

            priceLabel.text = string.Format(StringTableHelper.GetStringData(45, 104), NeedCp);
            lineUpItem.m_height = buyItemHeight;
        }
    }

    private void OnEquipButton()
    {
        if (Info == null) { return; }

        // On OK, all 34 slots go out in one request, in a fixed positional order: right weapons,
        // left weapons, head, body and leg (four each), then two accessories and twelve supports.
        // Reordering the arguments would map items to the wrong slots.
        CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(45, 117), Info.Name),
            () =>
            {
                Griffon.Models.ItemInventoryModel.Get().RequestMultiEquipItems(
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponRight),
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponRight1),
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponRight2),
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponRight3),
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponLeft),
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponLeft1),
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponLeft2),
                    Info.ConvertNullableIntForEquipment(Info.EquipWeaponLeft3),
                    Info.ConvertNullableIntForEquipment(Info.EquipHead),
                    Info.ConvertNullableIntForEquipment(Info.EquipHead1),
                    Info.ConvertNullableIntForEquipment(Info.EquipHead2),
                    Info.ConvertNullableIntForEquipment(Info.EquipHead3),
                    Info.ConvertNullableIntForEquipment(Info.EquipBody),
                    Info.ConvertNullableIntForEquipment(Info.EquipBody1),
                    Info.ConvertNullableIntForEquipment(Info.EquipBody2),
                    Info.ConvertNullableIntForEquipment(Info.EquipBody3),
                    Info.ConvertNullableIntForEquipment(Info.EquipLeg),
                    Info.ConvertNullableIntForEquipment(Info.EquipLeg1),
                    Info.ConvertNullableIntForEquipment(Info.EquipLeg2),
                    Info.ConvertNullableIntForEquipment(Info.EquipLeg3),
                    Info.ConvertNullableIntForEquipment(Info.EquipAccessory1),
                    Info.ConvertNullableIntForEquipment(Info.EquipAccessory2),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport1),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport2),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport3),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport4),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport5),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport6),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport7),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport8),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport9),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport10),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport11),
                    Info.ConvertNullableIntForEquipment(Info.EquipSupport12)
                );
            }, null);
    }

    private void OnDetailButton()
    {
        if (Info == null) { return; }

        // Only sets that have a job open the set menu's detail view; a jobless set only shows a
        // message.
        if (Info.Job != null)
        {
            UIEquipmentSetMenu.Get(
                (wnd) =>
                {
                    wnd.OpenBySetDetail(Info);
                });
        }
        else
        {
            CommonDialog.Open_Ok(StringTableHelper.GetStringData(45, 116), null);
        }
    }

    private void OnRegisterButton()
    {
        if (Info == null) { return; }

        // The confirmation text differs for a set with no job and a set that already has one.
        string cache = (Info.Job == null) ?
                    StringTableHelper.GetStringData(45, 110)
                    : StringTableHelper.GetStringData(45, 111);

        CommonDialog.Open_OkCancel(cache,
            () =>
            {
                // Register receives the selected character and this row's one-based index. The row
                // is then redrawn from Info so any change Register made shows at once.
                Info.Register(Griffon.Models.UserInfoModel.Get().GetSelectedCharacter(), Index);

                UpdateItem();
            }, null);
    }

    private void OnBuyNewSetButton()
    {
        var NeedCp = 1000;

        var userInfo = Griffon.Models.UserInfoModel.Get();
        // When CP is short, OK leads to the CP shop. Its close callback refreshes user info,
        // reopens the set menu and closes the shop. The set menu itself is closed right after the
        // shop request is made.
        if (userInfo.Cp < NeedCp)
        {
            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(45, 113),
                () =>
                {
                    GameMainObject.GoToShop(
                        (shop) =>
                        {
                            shop.OnCpShopListClose = (_shop) =>
                            {
                                Griffon.Models.UserInfoModel.Get().Request(
                                    (info) =>
                                    {
                                        WindowManager.CreateAndOpen(Window.WindowIndex.EquipmentSetMenu);
                                        _shop.Close();
                                    });
                            };

                            shop.DisplayType = UIShopMenu.ShopDisplayType.CpList;

                            WindowBase.OpenWnd(shop);
                        });

                    WindowManager.Close(Window.WindowIndex.EquipmentSetMenu);
                }, null);
        }
        else
        {
            // The dialog shows the current CP and what would remain. For example, 1500 CP shows
            // 1500 and 500. AddSet's callback is empty, so this row is not redrawn here.
            CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(45, 112), userInfo.Cp, userInfo.Cp - NeedCp),
                () =>
                {
                    Griffon.Models.EquipmentSetModel.Get().AddSet(Index, (obj) => { });
                }, null);
        }
    }
}
