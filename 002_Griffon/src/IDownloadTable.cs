/// <summary>
/// ダウンロード対するテーブルの共通インタフェイス
/// </summary>
public interface IDownloadTable
{
	/// <summary>
	/// リロードが要求された
	/// </summary>
	void OnReloadRequest();

	/// <summary>
	/// 読み込みが完了しているか
	/// </summary>
	bool IsLoaded();
}
