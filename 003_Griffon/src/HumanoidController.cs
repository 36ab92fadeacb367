// 体のパーツID
public struct CHARCTER_PARTS
{
	public const int ROOT = 0;
	public const int EQUIP_HEAD = 1;	// 防具用（頭）
	public const int UPPER_BODY = 2;	// 防具用（体上部）
	public const int LOWER_BODY = 3;	// 防具用（体下部）
	public const int FACE = 10;			// 顔
	public const int HAIR = 11;			// 髪
	public const int WEAPON = 999;		// 武器
};
// 装備パーツのスロットID
public struct CHARCTER_SLOTPARTS
{
	public const int ROOT = 0;
	public const int EQUIP_HEAD = 1;	// 防具用（頭）
	public const int UPPER_BODY = 2;	// 防具用（体上部）
	public const int LOWER_BODY = 3;	// 防具用（体下部）
	public const int FACE = 4;			// 顔
	public const int HAIR = 5;			// 髪
	public const int WEAPON_L = 6;		// 武器(左(主に魔法少女の左手))
	public const int WEAPON_R = 7;		// 武器(右)
	public const int PARTS_MAX = 8;
}
