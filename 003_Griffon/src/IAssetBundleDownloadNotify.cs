/// <summary>
/// Receives download progress: a file count for OnBegin, a file name for each per-file call, and a
/// message for OnError.
/// </summary>
public interface IAssetBundleDownloadNotify
{
	void OnBegin(int fileCount);
	void OnFileDownloadStart(string fileName);
	void OnFileDownloadEnd(string fileName);
	void OnError(string errorMessage);
	void OnComplete();
}
