using UnityEngine;

/// <summary>
/// Job ids are spaced 100 apart, leaving room for variants between them.
/// </summary>
public enum EQUIP_ID{
	BASE = 0,	// デフォルト
	WARRIOR = 100,	// 姫　
	WIZARD = 200,	// 魔法
	FIGHTER = 300,	// 格闘

	EVENT = 800,	// イベントで期間限定出現するモーションを含む姿勢
	TEST = 900,		// デバグ用
}
