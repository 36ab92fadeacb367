/*
 * Loads, instantiates and opens a text popup under this object on first use, optionally adding its
 * own panel and filling its text from the string table. On hide it closes the popup and deletes
 * it. All setup happens in the load callback, so the instance exists only after the load result
 * arrives.
 */
using UnityEngine;
using Game.NewResources;

[AddComponentMenu("Griffon/UI/Other/UIPopupTextControl")]
public class UIPopupTextControl : GriffonBehaviour
{
    [SerializeField] Vector3 basePosition = new Vector3(0f, 0f, -3f);
    /// <summary>
    /// When true, the popup copy gets its own UIPanel component.
    /// </summary>
    [SerializeField] bool isAddPanel = true;
    /// <summary>
    /// When true, the text for strCategory and strID is read from the string table when the popup
    /// is created.
    /// </summary>
    [SerializeField] bool useStrTable = false;
    [SerializeField] int strCategory = 0;
    [SerializeField] int strID = 0;

    UIPopupText popupUI = null;


    ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

    void OnDestroy()
    {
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

                    if (isAddPanel == true)
                    {
                        result_obj.AddComponent<UIPanel>();
                    }

                    popupUI = result_obj.GetComponent<UIPopupText>();
                    UIUtility.SetLayer(result_obj, gameObject.layer);

                    if (useStrTable) popupUI.Text = StringTableHelper.GetStringData((uint)strCategory, (uint)strID);

                    WindowBase.OpenWnd(popupUI);
                };

                ResourcesManager.GetInstance().DataLoad(ResourceID.UIPopupText, loadNotification);
            }
            else
            {
                // A reopened instance keeps whatever text it last had.
                WindowBase.OpenWnd(popupUI);
            }
        }
        else
        {
            if (popupUI != null)
            {
                popupUI.ActionOnClosed += (wnd) =>
                {
                    wnd.ActionOnClosed = null;
                    wnd.DeleteThisObject();
                };

                popupUI.Close();
                // The close handler deletes the window once it has closed. The reference is
                // dropped now, so the next show loads a new copy.
                popupUI = null;
            }
        }
    }

    public void SetText(string text)
    {
        // Does nothing until the popup has loaded, so text passed earlier is not kept.
        if (popupUI != null)
        {
            popupUI.Text = text;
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
