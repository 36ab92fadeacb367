/// <summary>
/// Column positions in a timed-action data line; several columns hold one of two meanings depending
/// on the row.
/// </summary>
public enum LABEL_INDEX{
	DATATAG = 0,		// 行の先頭に付ける文字列
	ID,					// 識別ID
	MOTION_OR_EEFECT,	// モーションかエフェクトか
	FORM_TIMEDATA,		// フォーメーションかタイムデータか
	SE_OR_TIMELIMIT,	// 効果音ＩＤか有効時間
	CRITERION_TYPE,		// 判定条件
	OFFSET_POSITION,		// 座標
	SIZE_OR_OFFSET_ROTATION,
	HITDATA_TYPE,
	MAX,
}
