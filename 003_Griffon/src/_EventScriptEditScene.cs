/*
 * Debug scene that hooks Initialize onto DebugGameMainObject.InitCallBack in Awake to set up the
 * player and quest. Left Ctrl plus Space plays event script number index of quest QuestID.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using GriffonData;

public class _EventScriptEditScene : MonoBehaviour
{

    public int QuestID = 1;
    public int index = 1;

    public GENDER m_gender = GENDER.MALE;
    public JOB m_job = JOB.SOLDIER;

    public int m_level = 1;

    void Awake()
    {
        DebugGameMainObject.InitCallBack += Initialize;
    }

    void Initialize()
    {
        Logger.Debug("_EventScriptEditScene:Start ===");

        QuestIdentifier questId = new QuestIdentifier(QuestID);
        DebugSetup.SceneSetup("self", m_gender, m_job, m_level, questId);
    }

    // Update is called once per frame
    void Update()
    {
        // Fires once per Space press while Ctrl is held, and both ints are cast to uint.
        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.Space))
        {
            EventManager.PlayEventScript((uint)QuestID, (uint)index);
        }
    }
}
