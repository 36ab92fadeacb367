using UnityEngine;
using System;

/// <summary>
/// アプリインストールのリクエスト
/// </summary>
public class UIAppInstallRequest : WindowBase
{
    public enum Choice
    {
        /// <summary>
        /// アプリインストール
        /// </summary>
        AppInstall = 0,

        /// <summary>
        /// 後にする
        /// </summary>
        Postpone,

        /// <summary>
        /// 拒否
        /// </summary>
        Reject,
    }

    /// <summary>
    /// Cleared after one use so a second click before the window closes cannot report a choice
    /// twice.
    /// </summary>
    private Action<UIAppInstallRequest.Choice> OnChoice;

    /// <summary>
    /// 選択結果を受け取るコールバックを設定する
    /// </summary>
    public void SetCallback(Action<UIAppInstallRequest.Choice> _onChoice)
    {
        OnChoice = _onChoice;
    }

    /// <summary> 
    /// UIから呼ばれるバナー誘導
    /// </summary>
	private void OnClickBanner()
	{
        // The banner counts as choosing to install.
        SetChoice(UIAppInstallRequest.Choice.AppInstall);
	}

    /// <summary>
    /// UIから呼ばれるアプリインストール
    /// </summary>
    private void OnAppInstall()
    {
        SetChoice(UIAppInstallRequest.Choice.AppInstall);
    }

    /// <summary>
    /// UIから呼ばれる後にする
    /// </summary>
    private void OnPostpone()
    {
        SetChoice(UIAppInstallRequest.Choice.Postpone);
    }

    /// <summary>
    /// UIから呼ばれる拒否
    /// </summary>
    private void OnReject()
    {
        SetChoice(UIAppInstallRequest.Choice.Reject);
    }

    /// <summary>
    /// 選択して閉じる
    /// </summary>
    private void SetChoice(UIAppInstallRequest.Choice choice)
    {
        if (OnChoice != null)
        {
            OnChoice(choice);
        }
        OnChoice = null;

        Close();
    }
}
