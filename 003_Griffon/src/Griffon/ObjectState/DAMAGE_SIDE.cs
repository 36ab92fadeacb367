/*
 * The side a damage impact acts toward, with BACK implicitly 1.
 */
namespace Griffon.ObjectState
{
	public enum DAMAGE_SIDE
	{
		FRONT	= 0,	// 対象物の正面方向へ衝撃力。
		BACK,			// 対象物の背面方向へ衝撃。
	}
}
