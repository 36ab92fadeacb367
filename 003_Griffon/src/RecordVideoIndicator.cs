/*
 * Shows a recording icon while the video model reports recording, and stops any recording after
 * twenty minutes. Awake subscribes to the model's start and stop events and matches the icon to
 * the current state. A start shows the icon and launches a timer coroutine; a stop cancels the
 * timer and hides the icon. OnDestroy stops recording before it unsubscribes.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// ビデオ記鍾中に常に表示するインジケーター
/// </summary>
public class RecordVideoIndicator : GriffonBehaviour
{
	[SerializeField]
	private GameObject 	recordVideoIcon;
	
	private void Awake()
	{
		var model = Griffon.Models.RecordVideoModel.Get();
		model.RecordingStarted 	+= RecordingStarted;
		model.RecordingStopped 	+= RecordingStopped;
		
		// 現在のビデオ記録状態を反映する
		this.recordVideoIcon.SetActive(model.IsRecording());
	}
	
	private void OnDestroy()
	{
		var model = Griffon.Models.RecordVideoModel.Get();
		
		// ビデオ記録停止
		Griffon.Models.RecordVideoModel.Get().StopRecording();
		
		model.RecordingStarted 	-= RecordingStarted;
		model.RecordingStopped 	-= RecordingStopped;
	}
	
	//! 撮影開始
	private void RecordingStarted()
	{
		this.recordVideoIcon.SetActive(true);
		// Started by name so that the StopCoroutine call with the same string in RecordingStopped
		// can cancel it.
		this.StartCoroutine("RecordingTimeLimit");
	}
	
	//! 撮影終了
	private void RecordingStopped()
	{
		this.StopCoroutine("RecordingTimeLimit");
		this.recordVideoIcon.SetActive(false);
	}
	
	//! 記録できる時間の上限
	private IEnumerator RecordingTimeLimit()
	{
		yield return new WaitForSeconds(20 * 60);	//! 20分
		Griffon.Models.RecordVideoModel.Get().StopRecording();
		yield return null;
	}
}
