/*
 * Shows and hides a serialized delete-confirmation window and sets its explanation text. The
 * window starts hidden in Awake, and each method does nothing when its serialized reference is
 * unassigned.
 */
using UnityEngine;

public class CharacterDeleteWindow : GriffonBehaviour {
    [SerializeField]
    private GameObject m_deleteWindow;
    [SerializeField]
    private UILabel m_explanationLabel;

    private void Awake()
    {
        //初期状態では非表示
        if (m_deleteWindow != null)
        {
            m_deleteWindow.SetActive(false);
        }
    }

    public void DrawDeleteWindow()
    {
        if (m_deleteWindow != null)
        {
            m_deleteWindow.SetActive(true);
        }
    }

    public void HideDeleteWindow()
    {
        if (m_deleteWindow != null)
        {
            m_deleteWindow.SetActive(false);
        }
    }

    public void SetExplanationLabel(string label)
    {
        if (m_explanationLabel != null)
        {
            m_explanationLabel.text = label;
        }
    }
}
