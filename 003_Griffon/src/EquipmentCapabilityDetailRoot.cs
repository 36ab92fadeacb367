/*
 * A root window with three tab buttons that switch between the basic stats window, the prefix list
 * window and the prefix effects window. Each tab handler closes the other two windows, then asks
 * WindowManager to create and open its own window through a static action. That action sets the
 * window up with the currently selected character. The handler then locks its own button and
 * unlocks the others. Opening the root always starts on the basic stats tab. When the root is
 * disabled, it deletes all three child windows.
 */
using UnityEngine;
using GriffonData;
using Griffon.Models;

/// <summary>
/// 能力詳細画面のルート。
/// </summary>
public class EquipmentCapabilityDetailRoot : WindowBase
{
    /// <summary>
    /// 能力値ボタン.
    /// </summary>
    [SerializeField]
    private GameButton basicParamButton;

    /// <summary>
    /// 接頭辞ボタン.
    /// </summary>
    [SerializeField]
    private GameButton prefixListButton;

    /// <summary>
    /// 効果一覧ボタン.
    /// </summary>
    [SerializeField]
    private GameButton prefixEffectButton;

    /// <summary>
    /// Static and free of instance state. The selected character is read each time the action runs,
    /// so every tab switch shows the current selection.
    /// </summary>
    private static WindowManager.WindowAction<EquipmentCapabilityDetail> createWindowActionBasic = (EquipmentCapabilityDetail window) =>
    {
        Solleren.Griffon.Network.CharacterInfo charaInfo = UserInfoModel.Get().GetSelectedCharacter();
        window.Setup(charaInfo);

        window.Open();
    };

    private static WindowManager.WindowAction<EquipmentPrefixList> createWindowActionPrefixList = (EquipmentPrefixList window) =>
    {
        Solleren.Griffon.Network.CharacterInfo charaInfo = UserInfoModel.Get().GetSelectedCharacter();
        window.Setup(charaInfo);

        window.Open();
    };

    private static WindowManager.WindowAction<EquipmentPrefixEffects> createWindowActionEffectList = (EquipmentPrefixEffects window) =>
    {
        Solleren.Griffon.Network.CharacterInfo charaInfo = UserInfoModel.Get().GetSelectedCharacter();
        window.Setup(charaInfo);

        window.Open();
    };

    public override void Open()
    {
        base.Open();

        // Selecting the basic tab on every open also sets the button locks to their starting
        // state.
        this.OnClickBasicParam();
    }

    /// <summary>
    /// WindowManagerで使用する画面が線形リストで管理されているので、非アクティブになったら常に削除。
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();

        // Because these are deleted, the next open of the root creates fresh windows, and their
        // Setup runs again.
        WindowManager.Delete(Window.WindowIndex.EquipmentCapabilityDetail);
        WindowManager.Delete(Window.WindowIndex.EquipmentPrefixList);
        WindowManager.Delete(Window.WindowIndex.EquipmentPrefixEffects);
    }

    private void OnClickBasicParam()
    {
        // The other tabs are closed before the chosen window is created, so only one child window
        // is open at a time.
        WindowManager.Close(Window.WindowIndex.EquipmentPrefixList);
        WindowManager.Close(Window.WindowIndex.EquipmentPrefixEffects);

        WindowManager.PerformedToCreateAndWindow(EquipmentCapabilityDetailRoot.createWindowActionBasic, Window.WindowIndex.EquipmentCapabilityDetail);

        // Locking the active tab's button keeps it from being pressed again while its window is
        // already showing.
        this.basicParamButton.SetButtonLock(true);
        this.prefixListButton.SetButtonLock(false);
        this.prefixEffectButton.SetButtonLock(false);
    }

    private void OnClickPrefixList()
    {
        WindowManager.Close(Window.WindowIndex.EquipmentCapabilityDetail);
        WindowManager.Close(Window.WindowIndex.EquipmentPrefixEffects);

        WindowManager.PerformedToCreateAndWindow(EquipmentCapabilityDetailRoot.createWindowActionPrefixList, Window.WindowIndex.EquipmentPrefixList);

        this.basicParamButton.SetButtonLock(false);
        this.prefixListButton.SetButtonLock(true);
        this.prefixEffectButton.SetButtonLock(false);
    }

    private void OnClickPrefixEffect()
    {
        WindowManager.Close(Window.WindowIndex.EquipmentCapabilityDetail);
        WindowManager.Close(Window.WindowIndex.EquipmentPrefixList);

        WindowManager.PerformedToCreateAndWindow(EquipmentCapabilityDetailRoot.createWindowActionEffectList, Window.WindowIndex.EquipmentPrefixEffects);

        this.basicParamButton.SetButtonLock(false);
        this.prefixListButton.SetButtonLock(false);
        this.prefixEffectButton.SetButtonLock(true);
    }
}
