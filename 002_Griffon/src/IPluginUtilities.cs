using UnityEngine;

/// <summary>
/// プラグイン外部呼び出し用インターフェイス
/// </summary>
public interface IPluginUtilities
{
	/// <summary>
	/// 引数の文字列をクリップボードにコピーする
	/// </summary>
	void CopyToClipboard(string text);

	/// <summary>
	/// SMS送信画面を表示する
	/// </summary>
	void PluginSendSMS(string message, string errorMessage);
}
