/*
 * Pressing this entry stores its lot base ID as the selected reprinted gacha, opens the gacha menu
 * in reprinted mode and closes the selection window.
 */
using UnityEngine;
using Griffon.Models;

public class UIReprintedGachaSelectItem : GriffonBehaviour
{
    [SerializeField]
    private int targetLotBaseID;

    void OnBtnSelect(GameObject gameobject)
    {
        GachaModel model = GachaModel.Get();

        model.SelectedReprintedGachaBaseID = targetLotBaseID;

        UIGachaMenu.Get(obj=>obj.OpenByType( UIGachaMenu.GachaDisplayType.ReprintedGacha ));
        WindowManager.Close(Window.WindowIndex.ReprintedGachaSelect);
    }
}
