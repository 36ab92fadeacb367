/*
 * Swaps this object's sprite whenever the model editor raises GenderUpdate, subscribing in Awake
 * and unsubscribing in OnDestroy. FEMALE sets m_MaleIconName, and any other gender sets
 * m_FemaleIconName.
 */
using UnityEngine;

using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;


/**
 * @brief 性別スイッチ用
 */
public class UICharacterMakeModelEditGenderSwitchIcon : GriffonBehaviour
{
    public UICharacterMakeModelEdit m_ModelEdit;

    public string m_MaleIconName;
    public string m_FemaleIconName;

    //! スプライト
    private UISprite m_sprite;

    void Awake()
    {
        m_sprite = gameObject.GetComponent<UISprite>();
        // m_ModelEdit must be assigned before Awake, because the handler is attached to it right
        // away.
        m_ModelEdit.GenderUpdate += SetGender;
    }

    void OnDestroy()
    {
        m_ModelEdit.GenderUpdate -= SetGender;

    }

    private void SetGender(GENDER gender)
    {
        if (gender == GENDER.FEMALE)
        {
            m_sprite.spriteName = m_MaleIconName;
        } else
        {
            m_sprite.spriteName = m_FemaleIconName;
        }
    }
}
