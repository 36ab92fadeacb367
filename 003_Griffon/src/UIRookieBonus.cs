/*
 * Rookie support form of the stamp sheet, using the Supporter stamp type. Its production matches
 * the base one but adds a character drama between the stamp effect and the get message: event
 * CC110 when there is no next stamp result, CC100 otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using Griffon.Models;
using UnityEngine;

/// <summary>
/// ログインボーナス演出UI
/// </summary>
public class UIRookieBonus : UIStampSheet
{
	/// <summary>
	/// 新人応援のスタンプシートを返す
	/// </summary>
	/// <returns> 新人応援のスタンプシート</returns>
	protected override StampSheetModel GetStampSheet()
	{
		return StampSheetModel.Get(Solleren.Griffon.Network.STAMP_TYPE.Supporter);
	}

	/// <summary>
	/// プロダクション再生
	/// </summary>
	protected override IEnumerator PlayProduction()
	{
		// 準備が終わるまで待つ
		while (this.IsReady == false)
		{
			yield return null;
		}

		// 獲得したスタンプにエフェクトをくっつける
		yield return this.StartCoroutine(this.PlayStampEffect());

		// 獲得したスタンプの演出を表示
		var next_info = GetStampSheet().GetNextStampResult();
		if (next_info == null)
		{
			yield return this.StartCoroutine(UICharacterDrama.WaitForPlay(
				CharacterDramaConstants.LoginBonus,
				(int)CharacterDramaConstants.LoginBonusEvent.CC110
			));
		}
		else
		{
			yield return this.StartCoroutine(UICharacterDrama.WaitForPlay(
				CharacterDramaConstants.LoginBonus,
				(int)CharacterDramaConstants.LoginBonusEvent.CC100
			));
		}

		// 獲得したスタンプの記録を表示
		yield return this.StartCoroutine(this.PlayGetMessage());

		// 閉じる用のボタンを押して閉じることができるように
		this.closeButton.SetButtonLock(false);

		// 完了状態になったら閉じる
		while (this.IsFinish == false)
		{
			yield return null;
		}

		this.Close();
	}
}
