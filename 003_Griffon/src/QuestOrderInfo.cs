/// <summary>
/// クエストオーダー情報.
/// </summary>
public struct QuestOrderInfo
{
	/// <summary>
	/// クエストを一意に定めるID
	/// </summary>
	public GriffonData.QuestIdentifier _questId;

	/// <summary>
	/// マスターデータ
	/// </summary>
	public GriffonData.QuestTableItem _masterData;
};
