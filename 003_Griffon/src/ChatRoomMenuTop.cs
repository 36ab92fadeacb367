/*
 * Top panel of the chat room menu; it shows the home button subtree on Open and hides it on Close,
 * after the base window handling.
 */
using UnityEngine;

public class ChatRoomMenuTop : WindowBase
{
    [SerializeField]
    private GameObject m_homeButton;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnDestroy()
    {
    }

    public override void Open()
    {
        base.Open();
        UIUtility.SetActiveRecursively(m_homeButton, true);
    }

    public override void Close()
    {
        base.Close();

        //フッターを非表示にする
        UIUtility.SetActiveRecursively(m_homeButton ,false);
    }
}
