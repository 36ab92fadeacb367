/*
 * Debug quest scene that sets up the player with the chosen gender, job, level and quest, then
 * applies an inspector-configured skill set to the player's battle data. A BattleScene, if
 * present, is switched off in Awake and switched back on by WaitSetUp once NetworkManager exists,
 * just before scene setup. Without one, setup runs straight from Start. Start then waits for
 * CharaManager and its self object before applying skills, and an OnGUI button reapplies them.
 */
using UnityEngine;
using System.Collections;
using GriffonData;

using Solleren.Griffon.Network;

using Game.Manager;

/// <summary>
/// Four skill-ID pairs: pair n (skillSlotn, exSkillSlotn) goes into the nth slot used by
/// UpdateSkillSlot.
/// </summary>
[System.Serializable]
public class SkillSet
{
    [SerializeField]
    public int skillSlot1 = 0;

    public int skillSlot2 = 0;

    public int skillSlot3 = 0;

    public int skillSlot4 = 0;

    public int exSkillSlot1 = 0;

    public int exSkillSlot2 = 0;

    public int exSkillSlot3 = 0;

    public int exSkillSlot4 = 0;
}

public class _DebugQuestScene : MonoBehaviour
{
    public int QuestID = 1;
    public GENDER m_gender = GENDER.MALE;
    public JOB m_job = JOB.SOLDIER;

    public int m_level = 1;

    public BattleScene m_battleScene;

    [SerializeField]
    public SkillSet skillSet = new SkillSet();
    
    void Awake()
    {
        if(m_battleScene == null)
        {
            m_battleScene = gameObject.GetComponent<BattleScene>();
        }

        if(m_battleScene != null)
        {
            // Keeps BattleScene off until WaitSetUp enables it.
            m_battleScene.enabled = false;
        }
    }

    IEnumerator Start()
    {
        if(m_battleScene == null)
        {
            QuestIdentifier questId = new QuestIdentifier(QuestID);
            DebugSetup.SceneSetup("self", m_gender, m_job, m_level, questId);
        }
        else
        {
            StartCoroutine("WaitSetUp");
        }

        // Both loops poll once per frame, so UpdateSkillSlot runs only after the self battle data
        // exists.
        while (CharaManager.GetInstance() == null)
        {
            yield return null;
        }
        
        BattleData selfBattleData = CharaManager.GetInstance().SelfObject;
        while (selfBattleData == null)
        {
            selfBattleData = CharaManager.GetInstance().SelfObject;
            yield return null;
        }

        UpdateSkillSlot();
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(300, 10, 120, 30), "UpdateSkillSlot"))
        {
            UpdateSkillSlot();
        }
    }

    void UpdateSkillSlot()
    {
        // Returns quietly when there is no self object yet, which matters for the OnGUI button
        // pressed early.
        BattleData selfBattleData = CharaManager.GetInstance().SelfObject;
        if (selfBattleData == null)
        {
            return;
        }

        // The four slots are cleared before being set again.
        selfBattleData.RemoveUseSkill((uint)AT1101E.NORMAL_6);
        selfBattleData.RemoveUseSkill((uint)AT1101E.EX_SLOT1);
        selfBattleData.RemoveUseSkill((uint)AT1101E.EX_SLOT2);
        selfBattleData.RemoveUseSkill((uint)AT1101E.EX_SLOT3);

        // Slot mapping is skillSlot1/exSkillSlot1 to NORMAL_6, then pairs 2 to 4 to EX_SLOT1 to
        // EX_SLOT3; casting to uint turns a negative int such as -1 into 4294967295.
        selfBattleData.SetUseSkill((uint)AT1101E.NORMAL_6, (uint)skillSet.skillSlot1, (uint)skillSet.exSkillSlot1);
        selfBattleData.SetUseSkill((uint)AT1101E.EX_SLOT1, (uint)skillSet.skillSlot2, (uint)skillSet.exSkillSlot2);
        selfBattleData.SetUseSkill((uint)AT1101E.EX_SLOT2, (uint)skillSet.skillSlot3, (uint)skillSet.exSkillSlot3);
        selfBattleData.SetUseSkill((uint)AT1101E.EX_SLOT3, (uint)skillSet.skillSlot4, (uint)skillSet.exSkillSlot4);

        // After the skill change, motions are reloaded and the player is attached to the battle UI
        // again.
        selfBattleData.LoadAllMotion();

        BtlUIMain.AttachPlayer(selfBattleData);
    }

    IEnumerator WaitSetUp()
    {
        while (NetworkManager.GetInstance() == null)
        {
            yield return null;
        }

        // Enabling happens before SceneSetup, so BattleScene is active when setup runs.
        m_battleScene.enabled = true;

        QuestIdentifier questId = new QuestIdentifier(QuestID);
        DebugSetup.SceneSetup("self", m_gender, m_job, m_level, questId);
    }
}
