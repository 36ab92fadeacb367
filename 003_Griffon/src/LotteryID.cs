/// <summary>
/// Static integer IDs for lotteries. Wide bands separate the free, rare, premium, tutorial and
/// shared groups, while the equipment-slot IDs step by 100000.
/// </summary>
public static class LotteryID
{
	// メイン
	public const int		FreeFirstJobGachaID	=10000000;
	/// <summary>
	/// FreeSecondJobGachaID sits 100 above FreeFirstJobGachaID, inside the same 10000000 band.
	/// </summary>
	public const int		FreeSecondJobGachaID	=10000100;

	// レア
	public const int		RareGachaID				=20000000;

	// プレミアム
	public const int		PremiumGachaID			=30000000;

	// チュートリアルガチャ
	public const int		TutorialGachaID			= 40500001;

	// 共有モンスターガチャ
	public const int		SharedMonsterGachaID	= 60000000;

	// 武器種別ガチャ
	// 頭
	public const int		HeadGachaID				=100000;
	// 体
	public const int		BodyGachaID				=200000;
	// 足
	public const int		LegGachaID				=300000;
	// 武器左
	public const int		WeaponLGachaID			=400000;
	// 武器右
	public const int		WeaponRGachaID			=500000;
	// アクセサリ
	public const int		AccessoryGachaID			=600000;

	// ミックス装備
	public const int		MixGachaID				=900000;

	// 装備ラインアップ開催: サブ
	public const int		LineupSubGachaID		=1000000;

    // レアガチャをまわすプレミアムチケットID
	public const int      ContinuousID = 10;
	/// <summary>
	/// UserTicketID 1 and SRTicketID 2 are small values, well below every lottery ID above.
	/// </summary>
	public const int      UserTicketID = 1;
	public const int      SRTicketID = 2;
}
