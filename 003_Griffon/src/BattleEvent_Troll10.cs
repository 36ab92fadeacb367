/*
 * Plays a cutscene for one event mob set at local position zero and turned 90 degrees. After the
 * fade-in it starts the camera and a one-shot effect, then waits for the mob's first action to
 * end. It starts a follow-up action and fades out 2 s later, then deletes the looping effect,
 * returns the BGM volume and calls EventDone.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// イベント-バッドエンド１ダメージ演出
/// </summary>
public class BattleEvent_Troll10 : BattleEventScriptBase
{
    void Start()
    {
        StartCoroutine(PlayBattleEvent());
    }

    private IEnumerator PlayBattleEvent()
    {

        yield return StartCoroutine(WaitFadeOut());
        yield return StartCoroutine(FadeBGMVolume(0.7f));

        EventCharacterController Troll = null;
        yield return StartCoroutine(MakeEventMob(208410000, (obj) => { Troll = obj; }));

        Troll.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        Troll.transform.localPosition = new Vector3(0f, 0f, 0f);

        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { effecr = obj; }));

        CameraPathController Camera0 = SetupCamera(0, null);

        yield return StartCoroutine(WaitFadeIn());

        Camera0.Play();

        StartCoroutine(PlayEffect(1));


        // Yielding PlayAndWaitAction holds the script here, so action 9101 and the 2 s count begin
        // only once 9100 has finished.
        yield return StartCoroutine(Troll.PlayAndWaitAction(9100));
        Troll.PlayAction(9101);

        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        yield return StartCoroutine(FadeReturnBGMVolume());
        EventDone();
    }

    
}
