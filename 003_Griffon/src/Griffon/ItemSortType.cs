namespace Griffon
{
	/// <summary>
	/// アイテムの並び順 ID
	/// </summary>
	public enum ItemSortType
	{
		/// <summary>
		/// Sort keys take 0 to 20 from declaration order, so inserting above AllCharacter renumbers
		/// everything after it.
		/// </summary>
		HighRarity,		// レア度 高い順
		LowRarity,		// レア度 低い順
		New,			// 新しい順
		Old,			// 古い順
		HighLevel,		// 上位スキル数 多い順
		LowLevel,		// 上位スキル数 少ない順
		HighAtk,		// 攻撃力 高い順
		LowAtk,			// 攻撃力 低い順
		HighMAtk,		// 魔力 高い順
		LowMAtk,		// 魔力 低い順
		HighDef,		// 防御力 高い順
		LowDef,			// 防御力 低い順
		HighMDef,		// 魔防 高い順
		LowMDef,		// 魔防 低い順
		HighCost,		// コスト 高い順
		LowCost,		// コスト 低い順
		ThereIsPrefix,	// 接頭語あり
		NoPrefix,		// 接頭語なし
		HighPrice,		// 価格 高い順
		LowPrice,		// 価格 低い順
		AllCharacter,	// 全キャラ共通
		
		/// <summary>
		/// Category visibility restarts at 100; the entries after it count up from there, so
		/// VisibleLeg is 109.
		/// </summary>
		VisibleWeapon = 100,	// 武器 表示
		VisibleArmor,			// 防具 表示
		InvisibleWeapon,		// 武器 非表示
		InvisibleArmor,			// 防具 非表示
		/// <summary>
		/// None here is a category value of 104, not zero; a default ItemSortType is HighRarity.
		/// </summary>
		None,					// カテゴリなし
		VisibleWeaponRight,		// 右手武器 表示
		VisibleWeaponLeft,		// 左手武器 表示
		VisibleHead,			// 防具 頭 表示
		VisibleBody,			// 防具 体 表示
		VisibleLeg,				// 防具 足 表示
		
		/// <summary>
		/// Weapon-family filters restart at 150, giving 150 to 152.
		/// </summary>
		VisibleWarrior	= 150,	// 戦士系武器 表示
		VisibleFighter,			// 格闘系武器 表示
		VisibleMagician,		// 魔術系武器 表示
		
		/// <summary>
		///　装備品の接頭語合成時装備セット
		/// </summary>
		Pickup_EquipWeapon = 200,
		Pickup_EquipArmor,
		
		/// <summary>
		///　装備品の接頭語合成時合成素材
		/// </summary>
		Pickup_SynthesisBuildup,
		Pickup_SynthesisPrefix,
		Pickup_SynthesisCrystal,
		
		/// <summary>
		///　装備品の進化合成時ベース素材
		///　	進化シリーズで絞る
		/// </summary>
		SynthesisEvolutionSeries,

		/// <summary>
		///　装備品の進化合成時ベース素材
		///　	同じ武器で絞る
		/// </summary>
		SynthesisEvolutionSame,
		
		
		// フィルタのみ適応可能
		Filter_OrbOnly	= 1000,	// オーブのみ
		Filter_NoarmalFollowing,// 黄以上
		Filter_RareFollowing,	// 赤以上
		Filter_RareOnly,		// 赤のみ
		Filter_SuperRareFollowing,// 銀以上
		Filter_SuperRareOnly,	// 銀のみ
		
		/// <summary>
		/// Job filters start at 1100, leaving room after the rarity filters 1000 to 1005.
		/// </summary>
		Filter_SwordMaster = 1100,	// 剣豪
		Filter_Paladin,				// 聖騎
		Filter_Monk,				// 僧拳
		Filter_Assassin,			// 邪影
		Filter_Warlock,				// 魔道
		Filter_Wizard,				// 魔法
		Filter_Berserker,			// 狂刃
		
		/// <summary>
		/// Equipment slot filters start at 1200; Filter_CanPrefixBuildup follows them at 1205.
		/// </summary>
		Filter_WeaponRight = 1200,// 装備スロット　絞り込み
		Filter_WeaponLeft,
		Filter_Head,
		Filter_Body,
		Filter_Leg,
		
		Filter_CanPrefixBuildup,
	}
}
