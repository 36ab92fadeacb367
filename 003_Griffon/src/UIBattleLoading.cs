/*
 * Loading screen that ignores Open or Close while the matching animation is still playing.
 */
using UnityEngine;

public class UIBattleLoading : Loading
{
	/// <summary>
	/// 開く.
	/// </summary>
	public override void Open()
	{
		if (isDuringOpenAnimation)
		{
			return;
		}
		base.Open();
	}

	/// <summary>
	/// 画面を閉じる.
	/// </summary>
	public override void Close()
	{
		if (isDuringCloseAnimation)
		{
			return;
		}
		base.Close();
	}
}
