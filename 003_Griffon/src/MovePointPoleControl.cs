/*
 * Shows or hides a pole effect according to a gate flag. Start asks the effect root to create
 * effect m_PoleEffectID. When the result arrives, it is parented here at the local origin and
 * given the current flag. OnDestroy disposes the owner tied to that load.
 */
using UnityEngine;
using Game;

public class MovePointPoleControl : MonoBehaviour
{
    public int m_MovePointID;
    public int m_PoleEffectID;
    GameObject m_PoleEffect;
    bool m_isGateOn;

    private EffectOwner effectOwner = new EffectOwner();

    public void SwitchMovePoint(bool isOn)
    {
        // The flag is stored even before the effect has loaded, so the load callback can apply it
        // later.
        m_isGateOn = isOn;
        
        if (m_PoleEffect != null )
        {
            m_PoleEffect.SetActive(m_isGateOn);
        }
    }

    void Start()
    {
        var root = EffectRootController.FindEffectRoot();
        var loadNotification = new EffectLoadNotification(effectOwner);
        loadNotification.OnResultGameObject = (GameObject obj) =>
            {
                m_PoleEffect = obj;
                if (m_PoleEffect != null)
                {
                    m_PoleEffect.transform.parent = this.gameObject.transform;
                    m_PoleEffect.transform.localPosition = Vector3.zero;
                    m_PoleEffect.SetActive(m_isGateOn);
                }
                else
                {
                    Logger.Error("MovePoleEffect Not Found :" + m_PoleEffectID.ToString("d"));
                }
            };
        
        root.CreateEffect(m_PoleEffectID, true, loadNotification);
    }

    void OnDestroy()
    {
        effectOwner.Dispose();
    }
}
