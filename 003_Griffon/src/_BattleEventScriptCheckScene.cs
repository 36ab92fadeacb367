/*
 * Debug scene that instantiates a battle-event prefab, optionally hands it to a scenario event,
 * and waits each frame until the event reports done. Initialize deserializes dev text data and
 * registers and initializes three managers, then starts the event coroutine last. The coroutine
 * and OnGUI share previewPlayEventObject through isEventPlaying, and the Replay button appears
 * only while that flag is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

public class _BattleEventScriptCheckScene : MonoBehaviour
{
    [SerializeField]
    private GameObject BattleEventObject = null;

    private BattleEventScriptBase previewPlayEventObject = null;
    /// <summary>
    /// A null event object counts as not playing, so the wait loop ends at once and Replay is
    /// offered.
    /// </summary>
    private bool isEventPlaying
    {
        get
        {
            if (previewPlayEventObject == null)
            {
                return false;
            }
            return !previewPlayEventObject.IsEventDone;
        }
    }

    [SerializeField]
    private DebugScenarioEvent scenarioEvent = null;

    [SerializeField]
    private JOB SelfJob = JOB.EVENT;

    // Use this for initialization
    void Start ()
    {
        Initialize();
    }

    private BattleEventScriptBase LoadBattleEventObject(GameObject prefab)
    {
        // If the instance has no BattleEventScriptBase component, GetComponent yields null and the
        // scene behaves as if no event were playing.
        GameObject obj = Instantiate(prefab) as GameObject;
        if(obj != null)
        {
            return obj.GetComponent<BattleEventScriptBase>();
        }
        return null;
    }

    private void Initialize()
    {
        // Each manager is registered with SetInstance before its initialize call, and the
        // coroutine starts only after all of them exist.
        DatabaseAsset.GetInstance().DeserializeDevTextAsset();

        Game.Manager.ManagerBase<CharaManager>.SetInstance(new CharaManager());
        Game.Manager.ManagerBase<CharaManager>.GetInstance().InitializeManager();

        Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.SetInstance(new Game.Action.ActionPartyManager());
        Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().InitializeManager();

        Game.Manager.ManagerBase<CharacterObjectCache>.SetInstance(new CharacterObjectCache());
        Game.Manager.ManagerBase<CharacterObjectCache>.GetInstance().InitializeInstance();

        RegisterSelfCharacter();

        CameraUtil.SwitchEventCamera(true);

        StartCoroutine(PlayBattleEvent());
    }

    private IEnumerator  PlayBattleEvent()
    {
        previewPlayEventObject = LoadBattleEventObject(BattleEventObject);

        if (scenarioEvent != null)
        {
            scenarioEvent.OnPlayEvent(previewPlayEventObject);

            // The trigger's result callback is empty, so the outcome of the
            // Battle_QuestResultAfter event is ignored here.
            EventTrigger trigger = new EventTrigger();
            trigger.OnResult = () => {};
            scenarioEvent.OnEvent(ScriptEventID.Battle_QuestResultAfter, trigger);
        }
        // Polls once per frame until IsEventDone is true, and only then calls OnEndEvent on the
        // scenario event.
        while (isEventPlaying)
        {
            yield return null;
        }

        if (scenarioEvent != null)
        {
            scenarioEvent.OnEndEvent();
        }
    }

    private void RegisterSelfCharacter()
    {
    }

    void OnGUI()
    {
        if (!isEventPlaying)
        {
            // Replay loads a new instance from the same prefab and restarts the whole play
            // sequence.
            if (GUILayout.Button("Replay"))
            {
                GameObject.Destroy(previewPlayEventObject);
                StartCoroutine(PlayBattleEvent());
            }
        }
    }
}
