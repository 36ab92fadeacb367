using System;
using UnityEngine;
using Griffon.Models;

/// <summary>
/// レビュー依頼のメニュー
/// </summary>
public class UIReviewRequest : WindowBase
{	
	/// <summary>
	/// ユーザーの操作
	/// </summary>
	public enum Choice
	{
		WriteReview,		// レビューを書く
		Postpone,			// 見送る
		Reject,				// 拒否
	}
	
	/// <summary>
	/// With no callback set, a choice only closes the window.
	/// </summary>
	private Action<Choice> OnChoice = null;
	
	/// <summary>
	/// 選択後のコールバックを設定
	/// </summary>
	public void SetCallback(Action<Choice> _onChoice)
	{
		OnChoice = _onChoice;
	}
	
	// ボタンのコールバック
	private void OnWriteReview() { SetChoice(Choice.WriteReview); }
	private void OnPostpone() { SetChoice(Choice.Postpone); }
	private void OnReject() { SetChoice(Choice.Reject); }
	
	/// <summary>
	/// ユーザーの応答をセット
	/// </summary>
	/// <param name="choice">ユーザーの選択</param>
	private void SetChoice(Choice choice)
	{
		// The callback is cleared after it runs, so a second button press cannot report a second
		// choice.
		if(OnChoice != null) { OnChoice(choice); }
		OnChoice = null;
		
		// 終了
		Close();

	}
}
