/*
 * Plays and fades sound effects and swaps background music in response to calls with string
 * parameters. Each started effect's controller is recorded with its id so that FadeOutSE can find
 * it later. Changing or stopping the music first saves the track that was playing, and OnDisable
 * drops all recorded effects and restarts that saved track.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Griffon/AnimationEvent/SoundReceiver")]
public class SoundAnimationEventReceiver : AnimationEventReceiver
{
    private int? SaveBgm;

    private List<SoundAnimationEventReceiver.SeEventParam> SeEventParamList = new List<SoundAnimationEventReceiver.SeEventParam>();

    private void OnDisable()
    {
        this.ClearSE();
        this.RebootBGM();
    }

    private void PlaySE(string param)
    {
        // The parameter is split into id, volume and pitch. Float parsing uses the invariant
        // culture, so "0.5" reads the same under any locale, and a missing or malformed field
        // throws.
        string[] stringLine = base.GetStringLine(param);
        int id = int.Parse(stringLine[0]);
        float volume = float.Parse(stringLine[1], System.Globalization.CultureInfo.InvariantCulture);
        float pitch = float.Parse(stringLine[2], System.Globalization.CultureInfo.InvariantCulture);
        bool loop = false;
        MonoInstance<SoundManager>.GetInstance().DirectSE(id, volume, pitch, loop, base.gameObject.transform.position, delegate(SEController ctrl)
        {
            // The callback may run after this object is destroyed; Unity's null comparison then
            // skips the bookkeeping. A controller already in the list is not added twice.
            if (base.gameObject != null)
            {
                if (!this.SeEventParamList.Exists((SoundAnimationEventReceiver.SeEventParam obj) => obj.ctrl == ctrl))
                {
                    SoundAnimationEventReceiver.SeEventParam seEventParam = new SoundAnimationEventReceiver.SeEventParam();
                    seEventParam.id = id;
                    seEventParam.ctrl = ctrl;
                    this.SeEventParamList.Add(seEventParam);
                }
            }
        });
    }

    private void FadeOutSE(string param)
    {
        string[] stringLine = base.GetStringLine(param);
        int id = int.Parse(stringLine[0]);
        SoundAnimationEventReceiver.SeEventParam seEventParam = this.FindSeParam(id);
        if (seEventParam != null)
        {
            seEventParam.ctrl.FadeOut();
        }
    }

    private SoundAnimationEventReceiver.SeEventParam FindSeParam(int id)
    {
        // Takes the first entry with this id whose controller is still set, so when one id was
        // played twice, the earliest entry is found.
        return this.SeEventParamList.Find((SoundAnimationEventReceiver.SeEventParam obj) => obj.id == id && obj.ctrl != null);
    }

    private void ClearSE()
    {
        foreach (SoundAnimationEventReceiver.SeEventParam seEventParam in this.SeEventParamList)
        {
            seEventParam.ctrl = null;
        }
        this.SeEventParamList.Clear();
    }

    private void PauseBGM()
    {
        this.HoldBGM();
        SoundManager.StopBGM(true);
    }

    private void HoldBGM()
    {
        // Only the first save counts, and id 0 is ignored. Example: with track 12 playing,
        // PlayBGM(30) saves 12, a later PlayBGM(40) keeps 12, and RebootBGM restarts 12.
        if (this.SaveBgm == null)
        {
            int playBGMID = MonoInstance<SoundManager>.GetInstance().PlayBGMID;
            if (playBGMID != 0)
            {
                this.SaveBgm = new int?(MonoInstance<SoundManager>.GetInstance().PlayBGMID);
            }
        }
    }

    private void PlayBGM(int id)
    {
        this.HoldBGM();
        SoundManager.PlayBGM(id, true);
    }

    private void RebootBGM()
    {
        if (this.SaveBgm != null)
        {
            SoundManager.PlayBGM(this.SaveBgm.Value, true);
        }
        this.SaveBgm = null;
    }

    private class SeEventParam
    {
        public SEController ctrl;

        public int id;
    }
}
