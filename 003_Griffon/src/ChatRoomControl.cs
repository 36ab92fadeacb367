/*
 * Each frame, before the base job update runs, this asks the state controller for a normal action
 * and saves input.
 */
using UnityEngine;

// 聊天室制御
public class ChatRoomControl : JobControlBase
{
    public override void OnStart(GameObject gameObject)
    {
        base.OnStart(gameObject);
    }

    public override void OnUpdate(GameObject gameObject)
    {
        m_stateCtrl.RequestNormalAction();
        SaveInput();
        base.OnUpdate(gameObject);
    }
}
