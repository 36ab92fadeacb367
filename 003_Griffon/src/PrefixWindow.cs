/*
 * Shows and hides a prefix panel and sets its name label. The panel starts hidden and only appears
 * after DrawPrefixWindow. Each method checks its inspector reference for null first, so an
 * unassigned field turns that call into a no-op.
 */
#region Using Directives

using UnityEngine;

using Solleren.Griffon;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using GriffonData;

#endregion // Using Directives

public class PrefixWindow : GriffonBehaviour
{
    public GameObject m_prefixWindow;
    public UILabel m_prefixName;
    public UILabel m_prefixDetail;

    void Start()
    {
        if (m_prefixWindow != null)
        {
            m_prefixWindow.SetActive(false);
        }
        return;
    }

    void Update()
    {
        return;
    }
    void OnDestroy()
    {
        return;
    }

    public void DrawPrefixWindow()
    {
        if (m_prefixWindow != null)
        {
            m_prefixWindow.SetActive(true);
        }
    }

    public void HidePrefixWindow()
    {
        if(m_prefixWindow != null)
        {
            m_prefixWindow.SetActive(false);
        }
    }

    public void SetPrefixName(string name)
    {
        if (m_prefixName != null)
        {
            m_prefixName.text = name;
        }
    }
    
    //======================================================//
    // UI用のメソッド
    //======================================================//
    private void CloseBtn_Click()
    {
        // Wired as the panel's close button handler, this reuses the same null-checked hide as
        // external callers.
        HidePrefixWindow();
    }
}
