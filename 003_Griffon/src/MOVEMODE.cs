/// <summary>
/// Implicit values 0 to 6; FLY and FLY2 each have a matching MOTION_ID.
/// </summary>
public enum MOVEMODE
{
	IDLE = 0,
	MOVE,
	DASH,
	FLY,
	FLY2,
	FLY_MOVE,		// 空中移動
	FLY_DASH,		// 空中ダッシュ
}
