/*
 * Sets this object's hair icon sprite on each GenderUpdate from the model editor: FEMALE selects
 * m_MaleIconName, and any other gender selects m_FemaleIconName.
 */
using UnityEngine;

using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;

using GriffonData;

/**
 * @brief 髪型アイコン用
 */
public class UICharacterMakeModelEditHairIcon : GriffonBehaviour
{
    public UICharacterMakeModelEdit m_ModelEdit;

    public string m_MaleIconName;
    public string m_FemaleIconName;

    private UISprite m_sprite;
	
	
    void Awake()
    {
        m_sprite = gameObject.GetComponent<UISprite>();
        // Subscribing in Awake lets the icon follow the editor from its first Open on; OnDestroy
        // removes the handler.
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
            this.m_sprite.spriteName = m_MaleIconName;
        } else
        {
            this.m_sprite.spriteName = m_FemaleIconName;
        }
    }
}
