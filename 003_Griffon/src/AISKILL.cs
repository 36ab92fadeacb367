/// <summary>
/// AIが使用するスキルのスロット名
/// </summary>
public enum AISKILL : int
{
	/// <summary>
	/// Values start at 0, so SLOT_01 is 0 and SLOT_10 is 9, and SLOT_00 comes after them as 10.
	/// </summary>
	SLOT_01,
	SLOT_02,
	SLOT_03,
	SLOT_04,
	SLOT_05,
	SLOT_06,
	SLOT_07,
	SLOT_08,
	SLOT_09,
	SLOT_10,
	SLOT_00 = 10,
} ;
