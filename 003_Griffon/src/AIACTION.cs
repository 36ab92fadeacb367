/// <summary>
/// 各種、AIが行う行動
/// </summary>
public enum AIACTION : int
{
	/// <summary>
	/// Values are explicit, so members can be reordered without changing any value.
	/// </summary>
	NONE = 0,
	/// <summary>
	/// 指定時間待機する
	/// </summary>
	WAIT = 1,
	/// <summary>
	/// 移動距離と方向が指定出来る(基本的には採用されない予定。EL が追加されれば、内部処理内に記述したい)
	/// </summary>
	MOVE = 2,
	/// <summary>
	/// 指定ノードのアクティブな範囲まで近づく
	/// </summary>
	APPROACH = 3,
	/// <summary>
	/// 指定した座標まで近づく
	/// </summary>
	APPROACHPOINT = 4,
	/// <summary>
	/// 指定したスキルを発動する
	/// </summary>
	SKILLATTACK = 5,
	/// <summary>
	/// 指定したボタンを押す
	/// </summary>
	INPUTBUTTONATTACK = 6,
	/// <summary>
	/// 指定範囲内の好きな方向に走る
	/// </summary>
	MOVERANDOMLYRANGE = 7,
	/// <summary>
	/// 離れていく（ロックオンターゲットから）
	/// </summary>
	AWAY = 8,
	/// <summary>
	/// 指定した距離まで近づく
	/// </summary>
	KEEPRANGE = 9,
	/// <summary>
	/// 指定したステートが終了するまで待機する
	/// </summary>
	WAITSTATEEND = 10,
	/// <summary>
	/// 登録されているルート順で移動する
	/// </summary>
	ROUTEMOVE = 11,
	/// <summary>
	/// 指定した方向へ移動する
	/// </summary>
	DIRECTIONALMOVE = 12,
	/// <summary>
	/// ロックオンターゲットの方向をみるように向く
	/// </summary>
	ALIGNAXIS = 13,
	/// <summary>
	/// テレポートする
	/// </summary>
	TELEPORT = 14,
	/// <summary>
	/// 指定したイベントが終了するまで待つ
	/// </summary>
	WAITADVENTEND = 15,
} ;
