/*
 * Loads, instantiates and shows an alert popup under this object on first use, and tears it down
 * on hide. The first Show(true) registers a callback on the load notification and requests the
 * prefab. The callback parents the copy here, opens it and then applies the stored alert type.
 * Later shows reopen the cached instance. Show(false) closes it, deletes it once it has closed and
 * forgets it, so the next show loads again. SetPopupType stores the type and pushes it to any live
 * popup.
 */
using System;
using Solleren.Griffon.Network;
using Game.NewResources;
using UnityEngine;

[AddComponentMenu("Griffon/UI/Other/UIAlertPopupControl")]
public class UIAlertPopupControl : GriffonBehaviour
{
    [SerializeField] UIAlertPopup.AlertType type = UIAlertPopup.AlertType.Gold;
    /// <summary>
    /// Local position given to the instantiated popup; the prefab's own rotation and scale are
    /// kept.
    /// </summary>
    [SerializeField] Vector3 basePosition = new Vector3(0f, 0f, -3f);
    UIAlertPopup popupUI;

    /// <summary>
    /// Reused for every load this component requests; its OnResult is replaced on each first show.
    /// </summary>
    private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

    void OnDestroy()
    {
        // Detaches this component's callback from the notification when the component is
        // destroyed.
        loadNotification.OnResult = null;
    }

    public void Show(bool show)
    {
        if (show == true)
        {
            if (popupUI == null)
            {
                loadNotification.OnResult = (object obj) =>
                {
                    GameObject load_object = obj as GameObject;
                    GameObject result_obj = Instantiate(load_object) as GameObject;

                    result_obj.transform.parent = gameObject.transform;
                    result_obj.transform.localRotation = load_object.transform.localRotation;
                    result_obj.transform.localScale = load_object.transform.localScale;
                    result_obj.transform.localPosition = basePosition;
                    result_obj.name = load_object.name;

                    popupUI = result_obj.GetComponent<UIAlertPopup>();
                    UIUtility.SetLayer(result_obj, gameObject.layer);
                    // The popup is opened before Type is assigned because the popup ignores a type
                    // set while it is closed.
                    WindowBase.OpenWnd(popupUI);

                    popupUI.Type = type;
                };

                ResourcesManager.GetInstance().DataLoad(ResourceID.UIAlertPopup, loadNotification);
            }
            else
            {
                WindowBase.OpenWnd(popupUI);
                popupUI.Type = type;
            }
        }
        else
        {
            if (popupUI != null)
            {
                // The handler clears ActionOnClosed before deleting the window, so it runs only
                // once for that window.
                popupUI.ActionOnClosed += (wnd) =>
                {
                    wnd.ActionOnClosed = null;
                    wnd.DeleteThisObject();
                };

                popupUI.Close();
                // Clearing the reference right away means a later Show(true) starts a fresh load
                // instead of reopening the closing window.
                popupUI = null;
            }
        }
    }

    public void SetPopupType(UIAlertPopup.AlertType alert_type)
    {
        type = alert_type;

        if (popupUI != null)
        {
            popupUI.Type = type;
        }
    }

    /// <summary>
    /// Maps an item code to its alert type; codes not listed leave the current type unchanged.
    /// </summary>
    public void SetPopupType(STACKED_ITEM_CODE item_code)
    {
        switch (item_code)
        {
            case STACKED_ITEM_CODE.DIAMOND: //  402
                SetPopupType(UIAlertPopup.AlertType.Diamond);
                break;
            case STACKED_ITEM_CODE.FGC: //  401
                SetPopupType(UIAlertPopup.AlertType.GuildCoin);
                break;
            case STACKED_ITEM_CODE.GBC: //  410
                SetPopupType(UIAlertPopup.AlertType.GuildBattleCoin);
                break;
            case STACKED_ITEM_CODE.GPC1: //  9001
            case STACKED_ITEM_CODE.GPC2: //  9002
            case STACKED_ITEM_CODE.GPC3: //  9003
                SetPopupType(UIAlertPopup.AlertType.Cp);
                break;
            default:
                break;
        }
    }

    public void OnDrawGizmos()
    {
        if (gameObject.IsActiveInHierarchy() == false)
        {
            return;
        }

        Gizmos.DrawWireSphere(transform.position, 0.02f);
    }
}
