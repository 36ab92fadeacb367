/*
 * Plays the unlock presentation for a newly opened difficulty. The parts root is shown, the HARD
 * rendition (or the NORMAL one for any other difficulty) is stepped frame by frame to completion,
 * and the root is hidden again. OnEnable hides all the parts, so each presentation starts from a
 * hidden state.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// 難易度新規解放演出用コンポーネント
/// </summary>
public class OpenNewDifficultyArea : GriffonBehaviour
{
	/// <summary> 演出パーツルート</summary>
	[SerializeField]
	GameObject PartsRoot;

	/// <summary> 標準開放演出オブジェクト  </summary>
	[SerializeField]
	UIQuestUIItemRendition NormalOpen;

	/// <summary>難関開放演出オブジェクト  </summary>
	[SerializeField]
	UIQuestUIItemRendition HardOpen;


	void OnEnable()
	{
		//開始時点で非表示に設定
		UIUtility.SetActive(PartsRoot, false);
		UIUtility.SetActive(NormalOpen.gameObject,false);
		UIUtility.SetActive(HardOpen.gameObject, false);
	}

	/// <summary>
	/// 再生
	/// </summary>
	public IEnumerator PlayOpen(Solleren.Griffon.Network.DIFFICULTY difficulty)
	{
		//演出を取得しておく、通知の準備
		UIQuestUIItemRendition rendition = (difficulty == Solleren.Griffon.Network.DIFFICULTY.HARD) ? HardOpen : NormalOpen;
		
		//再生開始
		UIUtility.SetActive(PartsRoot, true);

		//通知を受け取れる状態になったら演出を開始する
		System.Collections.IEnumerator waitRendition = null;
		if(rendition != null)
		{
			// The difficulty's numeric value is passed as the drama index. A missing rendition
			// skips straight to hiding the root.
			waitRendition = rendition.Rendition(CharacterDramaConstants.QuestDifficulty, (int)difficulty);
		}
		
		//通知が来たら演出の再生開始
		if (waitRendition != null)
		{
			while (waitRendition.MoveNext()){ yield return null;}
		}

		//再生が終わったら非表示
		UIUtility.SetActive(PartsRoot, false);

	}

}
