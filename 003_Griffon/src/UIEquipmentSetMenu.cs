/*
 * Runs the equipment-set screen, which shows a character info panel next to either the list of
 * saved sets or the detail of one set. Each of the three OpenBy entry points opens this window and
 * the character panel, shows either the list or the detail panel and closes the other, and records
 * the choice in displayType. The back button reads displayType. From the list it opens the
 * equipment top menu and closes this window. From the detail it returns to the list. While the
 * menu is enabled, the character panel is rebuilt whenever the inventory model reports a
 * multi-item equip.
 */
using UnityEngine;
using System;
using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;

/// <summary>
/// 装備編成画面
/// </summary>
public class UIEquipmentSetMenu : WindowBase
{	
	/// <summary>
	/// Which of the two sub-panels is showing; OnBackButton branches on it.
	/// </summary>
	enum DisplayType
	{
		SetList, //編成管理リスト
		Detail, //編成管理詳細
	}

    [SerializeField]
    private UIEquipmentSetDetail    equipDetail;            //装備編成管理情報

    [SerializeField]
    private UIEquipmentSetList      setList;                //編成管理リスト

    [SerializeField]
    private UIEquipmentSetCharacterInfo charaInfo;          //キャラ情報

    /// <summary>
    /// Only the three OpenBy methods set this. Open by itself leaves it unchanged, so it holds its
    /// default, SetList (the first member), until one of them runs.
    /// </summary>
    private DisplayType             displayType;            //現在の表示画面

    /// <summary>
    /// 初期化処理
    /// </summary>
    private void Awake()
    {
        // 初期化
        equipDetail.gameObject.SetActive(false);
        setList.gameObject.SetActive(false);
        charaInfo.gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so the handler fires only while the menu is
        // enabled and is attached once per enable.
        ItemInventoryModel.Get().NotifyMultiEquippedItems += OnMultiEquipped;
    }

    protected override void OnDisable()
    {
        ItemInventoryModel.Get().NotifyMultiEquippedItems -= OnMultiEquipped;
        base.OnDisable();
    }

    void OnMultiEquipped()
    {
        // Reads the currently selected character from the user model, not a stored copy.
        charaInfo.Setup(UserInfoModel.Get().GetSelectedCharacter());
    }

    /// <summary>
    /// 開く
    /// </summary>
    public override void Open()
    {
        base.Open();

        // 表示するキャラを設定する
        WindowBase.OpenWnd(charaInfo);
        charaInfo.Setup(UserInfoModel.Get().GetSelectedCharacter());

        // 編成セットのリスト表示
        WindowBase.OpenWnd(setList);
    }

    /// <summary>
    /// 閉じる
    /// </summary>
    public override void Close()
    {
        base.Close();

        // 装備編成管理情報を閉じる
        WindowBase.CloseWnd(equipDetail);

        // 編成セットのリスト表示を閉じる
        WindowBase.CloseWnd(setList);

        // キャラ情報を閉じる
        WindowBase.CloseWnd(charaInfo);
    }

    /// <summary>
    /// リストから画面を開く
    /// </summary>
    public void OpenBySetList()
    {
        WindowBase.OpenWnd(this);

        // キャラクタ詳細更新
        WindowBase.OpenWnd(charaInfo);
        charaInfo.Setup(UserInfoModel.Get().GetSelectedCharacter());

        WindowBase.OpenWnd(setList);
        WindowBase.CloseWnd(equipDetail);

        this.displayType = DisplayType.SetList;
    }

    /// <summary>
    /// 編成管理画面から画面を開く
    /// </summary>
    /// <param name="info"></param>
    public void OpenBySetDetail(EquipmentSetModelInfo info)
    {
        WindowBase.OpenWnd(this);

        // キャラクタ詳細更新
        WindowBase.OpenWnd(charaInfo);
        // Unlike the other two paths, the character panel is filled from the given set through
        // SetEquip rather than from the selected character through Setup.
        charaInfo.SetEquip(info);

        equipDetail.OpenWindow(info, true);
        WindowBase.CloseWnd(setList);

        this.displayType = DisplayType.Detail;
    }

    /// <summary>
    /// 装備詳細から編成管理画面を開く
    /// </summary>
    public void OpenByEquipDetail()
    {
        WindowBase.OpenWnd(this);

        // キャラクタ詳細更新
        WindowBase.OpenWnd(charaInfo);
        Solleren.Griffon.Network.CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        // Builds a new set from the selected character, registered with 0 as the second argument,
        // so the detail panel has a set to show without one being picked from the list.
        EquipmentSetModelInfo equipInfo = new EquipmentSetModelInfo();
        equipInfo.Register(info, 0);
        charaInfo.Setup(info);

        equipDetail.OpenWindow(equipInfo, false);
        WindowBase.CloseWnd(setList);

        this.displayType = DisplayType.Detail;
    }


    /// <summary>
    /// バックボタンが押された
    /// </summary>
    private void OnBackButton()
    {
        switch (this.displayType)
        {
            case DisplayType.SetList:
                // Requests the top menu window and opens it in the callback. This menu closes
                // right after the request, without waiting for that callback.
                WindowManager.PerformedToCreateAndWindow<UIEquipmentTopMenu>(
                    (window) =>
                    {
                        WindowBase.OpenWnd(window);
                    }
                    , Window.WindowIndex.EquipmentTopMenu);
                this.Close();
                break;

            case DisplayType.Detail:
                // Rerunning OpenBySetList swaps the detail panel for the list and sets displayType
                // back to SetList, so a second back press leaves the screen.
                this.OpenBySetList();
                break;
        }
    }

    /// <summary>
    /// 生成する
    /// </summary>
    /// <param name="OnComplete"></param>
    public static void Get(Action<UIEquipmentSetMenu> OnComplete)
    {
        // Callers receive the window through the callback, not through a return value.
        WindowManager.PerformedToCreateAndWindow<UIEquipmentSetMenu>(
            ((wnd) => OnComplete(wnd))
            , Window.WindowIndex.EquipmentSetMenu);
    }
}
