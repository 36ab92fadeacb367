/// <summary>
/// Single bits so types can be OR-ed into a mask; All sets the low 16 bits and so covers any future
/// flag up to bit 15.
/// </summary>
public enum ObjectType
{
	Player				= 1 << 0,		// プレイヤー
	Mob					= 1 << 1,		// 敵モンスター
	DestructionObject	= 1 << 2,		// 破壊物
	All                 = 0xFFFF,       // すべて
}
