/*
 * A popup window holding a text frame and a bottom frame. It stays hidden and inactive until
 * opened, and its text is set through the write-only Text property.
 */
using UnityEngine;

public class UIPopupText : WindowBase
{
    public string Text
    {
        set
        {
            textFrame.Text = value;
        }
    }

    [SerializeField] UITextFrame textFrame = null;
    [SerializeField] UIWidget frameBottomSprite = null;


    void Awake()
    {
        Show(false);

        gameObject.SetActive(false);
    }

    public override void Open()
    {
        base.Open();
        Show(true);
    }

    public void Show(bool show)
    {
        textFrame.HideWidget(!show);
        frameBottomSprite.enabled = show;
    }
}
