/*
 * Top equipment menu. Opening fires an enter event and requests a home-background model update;
 * closing fires the matching exit event. Each button closes this menu first, so its exit event
 * fires, and then opens the chosen equipment window or returns to the home top.
 */
using UnityEngine;

using Solleren.Griffon.Network;
using Griffon;

public class UIEquipmentTopMenu : WindowBase
{
    public override void Open()
    {
        base.Open();

        new EventTrigger().Event_Equip_Enter_Top();
        HomeBackGround.RequestModelUpdate();
    }

    public override void Close()
    {
        base.Close();

        new EventTrigger().Event_Equip_Exit_Top();
    }

    private void OnOpenEquipment()
    {
        Close();

        WindowManager.CreateAndOpen(Window.WindowIndex.EquipmentMenu);
    }

    private void OnOpenJobSwitch()
    {
        Close();

        WindowManager.CreateAndOpen(Window.WindowIndex.JobSwitch);
    }

    private void OnOpenSwitchAvatarPart()
    {
        Close();

        WindowManager.CreateAndOpen(Window.WindowIndex.SwitchAvatarPart);
    }

    private void OnOpenEquipmentSet()
    {
        Close();

        WindowManager.CreateAndOpen(Window.WindowIndex.EquipmentSetMenu);
    }

    private void OnCloseMenu()
    {
        Close();

        GameMainObject.GoToHomeTop();
    }
}
