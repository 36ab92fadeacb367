/// <summary>
/// A stage's ids plus the paths of its field, camera and stage data files.
/// </summary>
public struct QuestData{
	// ステージID
	public int		stageID;
	// マップモデルID
	public uint		modelID;
	// BGMID
	public uint		bgmID;
	// 地形情報データファイル
	public string	fieldDataPath;
	// カメラ情報データファイル
	public string	fieldCameraDataPath;
	// ステージ情報データファイル
	public string	stageDataPath;
}
