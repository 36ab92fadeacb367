/*
 * Sets a background sprite from the model editor's JobUpdate event, choosing the warrior, wizard
 * or fighter sprite name. Any other job leaves the current sprite unchanged. The handler is added
 * in Awake and removed in OnDestroy.
 */
using UnityEngine;

using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;


public class UICharacterMakeModelEditModelBack : GriffonBehaviour
{
    public UICharacterMakeModelEdit m_ModelEdit;

    public string m_WarriorSprite;
    public string m_WizardSprite;
    public string m_FighterSprite;

    private UISlicedSprite m_sprite;

    void Awake()
    {
        // Requires a UISlicedSprite on the same object, since SetJob writes its sprite name.
        m_sprite = gameObject.GetComponent<UISlicedSprite>();
        m_ModelEdit.JobUpdate += SetJob;
    }

    void OnDestroy()
    {
        m_ModelEdit.JobUpdate -= SetJob;
    }

    public void SetJob(JOB job)
    {
        if (job == JOB.WARRIOR)
        {
            this.m_sprite.spriteName = m_WarriorSprite;
        }
        if (job == JOB.WIZARD)
        {
            this.m_sprite.spriteName = m_WizardSprite;
        }
        if (job == JOB.FIGHTER)
        {
            this.m_sprite.spriteName = m_FighterSprite;
        }
    }
}
