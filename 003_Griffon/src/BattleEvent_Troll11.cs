/*
 * Plays a cutscene for one event mob shown with break status set on parts 0 to 3. During the
 * fade-out it clears the enemies, spawns and turns the mob, sets the break status, and starts a
 * looping effect and the event camera. After the fade-in it runs the camera and waits out one
 * action. It then starts a follow-up and fades out 2 s later.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// イベント-バッドエンド２ダメージ演出
/// </summary>
public class BattleEvent_Troll11 : BattleEventScriptBase
{
    void Start()
    {
        StartCoroutine(PlayBattleEvent());
    }

    private IEnumerator PlayBattleEvent()
    {
        yield return StartCoroutine(WaitFadeOut());
        yield return StartCoroutine(FadeBGMVolume(0.7f));
        VanishAllEnemy();

        EventCharacterController Troll = null;
        yield return StartCoroutine(MakeEventMob(208410000, (obj) => { Troll = obj; }));
        Troll.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        CharacterPartBreaker partsbreaker = Troll.GetComponent<CharacterPartBreaker>();

        // Without a CharacterPartBreaker on the mob the event still plays through; the break
        // status is left as spawned and only an error is logged.
        if (partsbreaker != null)
        {
            partsbreaker.SetBreakStatus(0, true);
            partsbreaker.SetBreakStatus(1, true);
            partsbreaker.SetBreakStatus(2, true);
            partsbreaker.SetBreakStatus(3, true);
            
        }
        else
        {
            Logger.Error("BattleEvent : CharacterPartBreaker not found");
        }

        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { effecr = obj; }));
        Troll.PlayAction(0);
        CameraUtil.SwitchEventCamera(true);
        CameraPathController Camera0 = SetupCamera(0, null);
        yield return StartCoroutine(WaitFadeIn());

        Camera0.Play();

        // Action 9111 and the 2 s count begin only once 9110 has finished.
        yield return StartCoroutine(Troll.PlayAndWaitAction(9110));
        Troll.PlayAction(9111);

        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        yield return StartCoroutine(FadeReturnBGMVolume());
        EventDone();
    }
}
