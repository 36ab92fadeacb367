/*
 * Wraps the Everyplay recording API as a registry model. The constructor subscribes to the
 * library's static recording events and Dispose unsubscribes them, so the instance must be
 * disposed to stop receiving them. The library's start and stop notifications are re-raised as
 * RecordingStarted and RecordingStopped. The model keeps one flag of its own, which records
 * whether a stopped recording is available.
 */
using System;

namespace Griffon.Models
{
    /// <summary>
    /// 録画情報モデル
    /// </summary>
    public class RecordVideoModel : IDisposable, IModel
    {
        /// <summary>
        /// 録画動画の有無
        /// </summary>
        private bool videoAvailable = false;

        /// <summary>
        /// 録画開始イベント
        /// </summary>
        public event Action RecordingStarted;

        /// <summary>
        /// 録画終了イベント
        /// </summary>
        public event Action RecordingStopped;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordVideoModel()
        {
            // These are static events, so the library holds a reference to this instance until
            // Dispose removes the handlers.
            Everyplay.RecordingStarted += OnRecordingStarted;
            Everyplay.RecordingStopped += OnRecordingStopped;
            Everyplay.ReadyForRecording += OnReadyForRecording;
        }

        /// <summary>
        /// モデルの取得
        /// </summary>
        public static RecordVideoModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<RecordVideoModel>("RecordVideo");
        }

        /// <summary>
        /// リフレッシュ
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// リセット
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// 廃棄
        /// </summary>
        public void Dispose()
        {
            // Removes exactly the three handlers added in the constructor.
            Everyplay.RecordingStarted -= OnRecordingStarted;
            Everyplay.RecordingStopped -= OnRecordingStopped;
            Everyplay.ReadyForRecording -= OnReadyForRecording;
        }

        /// <summary>
        /// 録画開始
        /// </summary>
        private void OnRecordingStarted()
        {
            if (RecordingStarted != null)
            {
                RecordingStarted();
            }
        }

        /// <summary>
        /// 録画終了
        /// </summary>
        private void OnRecordingStopped()
        {
            // The title metadata is set on every stop, before subscribers of RecordingStopped are
            // notified.
            Everyplay.SetMetadata("title", "幻塔戦記 グリフォン");

            if (RecordingStopped != null)
            {
                RecordingStopped();
            }
        }

        /// <summary>
        /// 録画の準備が完了した時に呼ばれる
        /// </summary>
        private void OnReadyForRecording(bool enabled)
        {
        }

        /// <summary>
        /// Everyplay（録画機能）がサポートされている
        /// </summary>
        public bool IsSupported()
        {
            return Everyplay.IsSupported();
        }

        /// <summary>
        /// 録画機能がサポートされている
        /// </summary>
        public bool IsRecordingSupported()
        {
            return Everyplay.IsRecordingSupported();
        }

        /// <summary>
        /// 録画中
        /// </summary>
        public bool IsRecording()
        {
            return Everyplay.IsRecording();
        }

        /// <summary>
        /// 録画動画があるか
        /// </summary>
        public bool IsVideoAvailable()
        {
            return videoAvailable;
        }

        /// <summary>
        /// 録画開始
        /// </summary>
        public void StartRecording()
        {
            // Starting a new recording hides the previous video, so IsVideoAvailable stays false
            // until a later stop.
            videoAvailable = false;
            Everyplay.StartRecording();
        }

        /// <summary>
        /// 録画終了
        /// </summary>
        public void StopRecording()
        {
            // A stop is requested only while recording, and only this path sets the flag. A
            // recording that ends by any other route leaves IsVideoAvailable false.
            if (IsRecording())
            {
                videoAvailable = true;
                Everyplay.StopRecording();
            }
        }

        /// <summary>
        /// ビデオの共有機能
        /// </summary>
        public void ShareVideo()
        {
            // Sharing opens the library's own modal. The availability flag is not checked first.
            Everyplay.ShowSharingModal();
        }
    }
}
