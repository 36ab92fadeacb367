/*
 * Plays battle cutscene objects. BeginEvent loads a named event, switches to the event camera,
 * hides the fixed UI and the move objects, closes the battle option menu and parents the event
 * here; EndEvent reverses these, destroys the event object and runs an optional callback. Start
 * events wait for a server start time, run until done, timed out, battle end or forced quit, and
 * then show the battle loading screen. End events set isBattleEnd so that a running start event
 * stops. RequestForceQuit sets a flag that the waiting loops check every frame.
 */
using UnityEngine;
using System.Collections;
using Griffon;
using Game.Manager;

public class BattleEventController : MonoBehaviour
{
    /// <summary>
    /// Set when an end event is requested; it stops the start-event loops and skips the loading
    /// screen. RunBattleEndEvent resets it.
    /// </summary>
    bool isBattleEnd = false;

    bool IsForceQuit { get; set; }
    public void RequestForceQuit() { IsForceQuit = true; }

    /// <summary>
    /// Returns null and changes nothing when the event object or its BattleEventScriptBase is
    /// missing; otherwise it also clears any earlier force-quit request.
    /// </summary>
    BattleEventScriptBase BeginEvent(string eventObjectName)
    {
        Logger.Debug("BattleEventController.BeginEvent(" + eventObjectName + ")");
        GameObject battleEventPrefab = Game.NewResources.ResourcesManager.GetInstance().LoadBattleEvent(eventObjectName);
        if(battleEventPrefab==null){
            Logger.Error("BattleEventPrefab not found : " + eventObjectName);
            return null;
        }
        BattleEventScriptBase battleEvent = battleEventPrefab.GetComponent<BattleEventScriptBase>();
        if(battleEvent==null){
            Logger.Error("BattleEventPrefab no battleEvent : " + eventObjectName);
            return null;
        }

        CameraUtil.SwitchEventCamera(true);
        BtlUIMain.GetInstance().ShowFixityUI(false);
        CharaManager.GetInstance().SetVisibleAllMoveObject(false);
        
        battleEventPrefab.transform.parent = gameObject.transform;
        IsForceQuit = false;
        WindowManager.Close(Window.WindowIndex.BattleOptionMenu);
        return battleEvent;
    }

    /// <summary>
    /// EndEvent and the callback run only after the wait coroutine finishes; when BeginEvent
    /// returns null, neither runs.
    /// </summary>
    IEnumerator RunAndWaitEndEvent(System.Func<BattleEventScriptBase,GameTime,IEnumerator> EventWaitEnd, string eventObjectName, GameTime endTime, System.Action eventEndCallback)
    {
        BattleEventScriptBase battleEvent = BeginEvent(eventObjectName);
        if(battleEvent==null){
            yield break;
        }

        yield return StartCoroutine(EventWaitEnd(battleEvent, endTime));
        EndEvent(battleEvent, eventEndCallback);
    }

    void EndEvent(BattleEventScriptBase eventObject, System.Action eventEndCallback)
    {
        BtlUIMain.GetInstance().ShowFixityUI(true);
        CameraUtil.SwitchEventCamera(false);
        CharaManager.GetInstance().SetVisibleAllMoveObject(true);
        Destroy(eventObject.gameObject);

        if(eventEndCallback!=null){
            eventEndCallback();
        }

        Logger.Debug("BattleEventController.EndEvent(" + eventObject.name + ")");
    }

    /// <summary>
    /// Does not call EndEvent, so the camera, the UI and object visibility stay as BeginEvent set
    /// them unless OnEndEvent restores them.
    /// </summary>
    public IEnumerator PlayLocalEvent(System.Action<BattleEventScriptBase> OnStartEvent, System.Action OnEndEvent, string eventObjectName)
    {
        BattleEventScriptBase battleEvent = BeginEvent(eventObjectName);
        if(battleEvent==null){
            yield break;
        }
        OnStartEvent(battleEvent);
        while(!battleEvent.IsEventDone && !IsForceQuit)
        {
            yield return null;
        }

        OnEndEvent();
    }

    IEnumerator RunBattleStartEvent(BattleEventScriptBase battleEvent, GameTime endTime)
    {
        // With an end time, the event is cut off once GameTime.Now passes it.
        if(endTime!=null){
            while(!battleEvent.IsEventDone && !isBattleEnd && !IsForceQuit)
            {
                if(GameTime.Now > endTime){
                    Logger.Warning("BattleEvent timeout! : Now(" + GameTime.Now.ToString() + ") Limit(" + endTime.ToString() + ")");
                    break;
                }
                yield return null;
            }

            // After the event ends early or on time, the code still holds until endTime unless the
            // battle has ended, so every client starts the battle at the same server time.
            while(GameTime.Now < endTime && !isBattleEnd && !IsForceQuit)
            {
                yield return null;
            }
        }else{
            while(!battleEvent.IsEventDone && !isBattleEnd && !IsForceQuit)
            {
                yield return null;
            }
        }

        // The loading screen is shown unless the battle ended without a force quit.
        if(isBattleEnd == false || IsForceQuit == true)
        {
            yield return StartCoroutine(BattleScene.DispBattleLoading());
        }
    }

    /// <summary>
    /// Without a start time nothing is played and the callback never runs; a force quit during the
    /// wait or an end time already past also returns without playing.
    /// </summary>
    public IEnumerator CreateAndWaitEndBattleStartEvent(string _eventObjectName, ulong? _eventTime, ulong? _eventEndTime, System.Action _eventEndCallback)
    {
        isBattleEnd = false;
        IsForceQuit = false;
        if(_eventTime!=null){
            GameTime eventStartTime = GameTime.ConvertFromServer(_eventTime.Value);
            while(GameTime.Now < eventStartTime && !IsForceQuit){
                yield return null;
            }
            if (IsForceQuit == true)
            {
                yield break;
            }
        }else{
            yield break;
        }

        GameTime endTime = null;
        if(_eventEndTime!=null){
            endTime = GameTime.ConvertFromServer(_eventEndTime.Value);
            if(endTime < GameTime.Now){
                yield break;
            }
        }

        yield return StartCoroutine(RunAndWaitEndEvent(RunBattleStartEvent, _eventObjectName, endTime, _eventEndCallback));
    }



    /// <summary>
    /// Waits only for the event itself; force quit and endTime are not checked here.
    /// </summary>
    IEnumerator RunBattleEndEvent(BattleEventScriptBase battleEvent, GameTime endTime)
    {            
        while(!battleEvent.IsEventDone)
        {
            yield return null;
        }
        isBattleEnd = false;       
    }

    public IEnumerator CreateAndWaitEndBattleEndEvent(string _eventObjectName, System.Action _eventEndCallback)
    {
        isBattleEnd = true;
        // This method is not an iterator, so isBattleEnd is set at call time, before the returned
        // coroutine runs, and any start-event loop sees it on its next frame.
        return RunAndWaitEndEvent(RunBattleEndEvent, _eventObjectName, null, _eventEndCallback);
    }
}
