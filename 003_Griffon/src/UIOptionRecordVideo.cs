/*
 * Video recording options window. It locks the record button unless recording is allowed and
 * supported, and locks the share button unless a video exists. Open subscribes to
 * RecordVideoModel's start and stop events; Close and OnDestroy unsubscribe and clear NotifyClose.
 * Pressing record flips the switch and locks it until the model reports the start or stop.
 */
using UnityEngine;
using System;
using Griffon.Models;
using GriffonData;

/// <summary>
/// ビデオ録画オプションウィンドウ.
/// </summary>
public class UIOptionRecordVideo : WindowBase
{
    [SerializeField]
    private GameButton recordButton;

    [SerializeField]
    private UILabel recordLabel;

    [SerializeField]
    private GameButton shareVideoButton;

    /// <summary>
    /// ウィンドウが閉じる際に通知を送るデリゲートを設定.
    /// isStart == true is Recording Start, else Cancel.
    /// </summary>
    public Action<UIOptionRecordVideo, bool> NotifyClose;

    /// <summary>
    /// Set by the opener before Open; false keeps the record button locked.
    /// </summary>
    public bool CanRecordVideo = false;

#region WindowBase

    public override void Open()
    {
        base.Open();

        RecordVideoModel model = RecordVideoModel.Get();

        if (CanRecordVideo)
        {
            recordButton.SetButtonLock(!model.IsRecordingSupported());
            SetRecordSwitch(model.IsRecording());
        }
        else
        {
            recordButton.SetButtonLock(true);
        }

        shareVideoButton.SetButtonLock(!model.IsVideoAvailable());

        RecordVideoModel.Get().RecordingStarted += OnRecordingStarted;
        RecordVideoModel.Get().RecordingStopped += OnRecordingStopped;
    }

    public override void Close()
    {
        // Cleared on close, so it must be set again before each Open.
        NotifyClose = null;
        RecordVideoModel.Get().RecordingStarted -= OnRecordingStarted;
        RecordVideoModel.Get().RecordingStopped -= OnRecordingStopped;

        base.Close();
    }

    private void OnDestroy()
    {
        NotifyClose = null;
        RecordVideoModel.Get().RecordingStarted -= OnRecordingStarted;
        RecordVideoModel.Get().RecordingStopped -= OnRecordingStopped;
    }

    private void OnBack(GameObject gameobject)
    {
        if (NotifyClose != null) {
            NotifyClose(this, false);
        }
        else {
           Close();
        }
    }
#endregion

#region Record

    private void SetRecordSwitch(bool isRecording)
    {
        recordButton.SetButtonSelect(isRecording);
        int str_id = (!isRecording) ? 19 : 20;
        recordLabel.text = StringTableHelper.GetStringData(69u, (uint)str_id);

    }
    
    /// <summary>
    /// With NotifyClose set, a started recording reports true and closes the window.
    /// </summary>
    private void OnRecordingStarted()
    {
        recordButton.SetButtonLock(false);

        if (NotifyClose != null) {
            NotifyClose(this, true);
            Close();
        }

    }

    /// <summary>
    /// A stopped recording may have produced a video, so the share lock is checked again.
    /// </summary>
    private void OnRecordingStopped()
    {
        recordButton.SetButtonLock(false);

        RecordVideoModel model = RecordVideoModel.Get();
        shareVideoButton.SetButtonLock(!model.IsVideoAvailable());

    }

    private void OnRecordSwitch(GameObject gameobject)
    {
        // Flips the shown state first; the flipped selection then decides between start and stop.
        SetRecordSwitch(!recordButton.IsSelected());
        recordButton.SetButtonLock(true);

        if (recordButton.IsSelected()) {
            RecordVideoModel.Get().StartRecording();
        }
        else {
            RecordVideoModel.Get().StopRecording();
        }
    }

    private void OnShareVideo(GameObject gameObject)
    {
        RecordVideoModel.Get().ShareVideo();
    }

#endregion
}
