/// <summary>
/// Column positions in a continuous-effect data line; MAX is the column count.
/// </summary>
public enum LABEL_CONTINUOUS{
	DATATAG = 0,		// 行の先頭に付ける文字列
	ID_OR_ACTIONID,	// SPエフェクトが流れているのが何SPボタンか
	STARTTIME,			// 発生開始時間
	STARTLIMIT,			// 持続時間(発生を開始してから終了するまで)
	DIRECT,				// 効果方向の決定方法
	AUTO,				// 効果継続可能かどうか
	WAITTIME,			// 一度効果が切れて効態が再開するまでの所要時間
	WAITLIMIT,			// 効果再開可能時間の有無
	MAX,
}
