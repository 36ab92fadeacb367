/// <summary>
/// Values come from implicit numbering, so any stage data that stores them as numbers depends on
/// this order; add new types at the end only.
/// </summary>
public enum STAGEEVENT_TYPE
{
	NONE = 0,
	COLLISION,			// 領域
	ENEMY,				// 出現ポイント
	MOVEPOINT,			// タッチベルトの通過点
	STARTPOINT,			// プレイヤー出現地点
	WAVE,				// ウェーブ発動地点
	FOOTSWITCH,			// 出現ポイント
	MOVEPOINTPOLE,		// 硬い通過点
	RECT,				// 矩形領域
	POLE,				// 丸柱
	OBJECT,				// 破壊可能な置物
	SCROLLSTOPPER,		// スクロール停止領域
	EFFECT,
	BUSH,
	INRECT_CONDITION,	// 矩形内に人がいる場合に発生するコンディション
	ADD_CONDITION,      // シーン追加コンディション
    RECT_EFFECT,        // 矩形エフェクト
}

// 出現ポイント発動タイプ
public enum EventScriptType
{
    Default = 0,    // デフォルト
    Tutorial,       // チュートリアル
    Story,          // ストーリー
}
