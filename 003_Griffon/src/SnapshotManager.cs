/*
 * Queues snapshot requests for guild members and hands them one at a time to a shared
 * GuildMemberSnapshot, using the preview parent and camera wired in Start. Update takes the oldest
 * request only while no capture is running. When the texture is to be held and LoadFromFile
 * succeeds, no capture starts; otherwise Execute captures and then pauses half a second before the
 * next request can begin.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;

public class SnapshotManager : MonoInstance<SnapshotManager>
{
    class QueueData
    {
        public MemberInfo info = null;
        public Action<MemberInfo, Texture2D> onFinished = null;
        public bool needHoldTexture = true;
    }

    [SerializeField]
    private GameObject previewModelParent;
    [SerializeField]
    private Camera previewCamera;

    private GuildMemberSnapshot snapshot = new GuildMemberSnapshot();
    private List<QueueData> queueData = new List<QueueData>();
    private bool IsExecuting { get; set; }

    private void Awake()
    {
        SetInstance(this);
    }

    private void Start()
    {
        snapshot.previewModelParent = previewModelParent;
        snapshot.previewCamera = previewCamera;
    }

    private void OnFinished(MemberInfo info, Texture2D tex)
    {
        Logger.Debug("Finished! " + info.Id);
        Destroy(tex);
    }

    private void Update()
    {
        // IsExecuting blocks the queue until Execute has finished its capture and the 0.5 second
        // pause.
        if (queueData.Count <= 0 || IsExecuting) return;

        bool holdTexture = queueData[0].needHoldTexture;
        snapshot.SetMemberInfo(queueData[0].info, holdTexture);
        snapshot.OnFinished = queueData[0].onFinished;

        queueData.RemoveAt(0);

        if (holdTexture && snapshot.LoadFromFile()) return;

        StartCoroutine(Execute());
    }

    /// <summary>
    /// Requests are appended, so they are served first in, first out.
    /// </summary>
    public void Request(MemberInfo info, bool holdTexture, Action<MemberInfo, Texture2D> callback)
    {
        QueueData data = new QueueData();
        data.info = info;
        data.needHoldTexture = holdTexture;
        data.onFinished = callback;
        queueData.Add(data);
    }

    private IEnumerator Execute()
    {
        IsExecuting = true;
        yield return StartCoroutine(snapshot.Capture());
        yield return new WaitForSeconds(0.5f);
        IsExecuting = false;
    }
}
