/*
 * Plays the job change area unlock presentation behind a filter object that stays shown for its
 * whole duration. A once-only tutorial flag picks the variant: the first time, the configured
 * animation plays to its end and a character drama follows, and afterwards only a different drama
 * entry runs. Nested coroutines are stepped manually, one frame per step.
 */
using UnityEngine;
using System.Collections;
using Griffon.Models;
using Solleren.Griffon.Network;


/// <summary>
/// 地域新規解放演出用コンポーネント
/// </summary>
public class OpenNewJobArea : GriffonBehaviour
{
	/// <summary> 何もせずに動作を待たせるオブジェクト </summary>
	[SerializeField]
	GameObject filterObject;

	/// <summary> 地域解放演出でのアニメーション </summary>
	[SerializeField]
	Animation JobChangeOpenAnim;

	/// <summary> 地域解放演出アニメーション名 </summary>
	[SerializeField]
	string JobChangeOpenAnimName;

	void OnEnable()
	{
		//開始時点で非表示に設定
		UIUtility.SetActive(filterObject, false);
	}

	/// <summary>
	/// 演出再生処理
	/// 
	/// 1回めと２回目以降で演出が異なる
	/// </summary>
	public IEnumerator PlayJobChangeAreaOpen()
	{
		//再生中の誤操作防止処理
		UIUtility.SetActive(filterObject, true);

		//演出再生済みフラグ
		Griffon.Models.TutorialProgressionModel.InitialFlag flag = Griffon.Models.TutorialProgressionModel.Get().GetFlag(Solleren.Griffon.Network.ONLY_ONCE_TUTORIAL.FIRST_COMPLETE_JOBAREA);
		// During is read and then set to true before anything plays, so even an interrupted first
		// run counts as played.
		bool IsAlreadyReproduced = flag.During;
		flag.During = true;
		
		System.Collections.IEnumerator waitRendition = null;

		if (!IsAlreadyReproduced)
		{
			waitRendition = Rendition(JobChangeOpenAnim, JobChangeOpenAnimName, CharacterDramaConstants.JobChangeInduction, 0);
		}
		else
		{
			waitRendition = SimpleRendition(CharacterDramaConstants.JobChangeInduction, 1000);
		}
	
		while (waitRendition.MoveNext()){ yield return null;}

		//演出が終わったら非表示に
		UIUtility.SetActive(filterObject, false);
	}


	System.Collections.IEnumerator Rendition(Animation anim, string animName, int dramaId, int dramaIndex)
	{

		//演出のアニメーションを再生する
		if (anim != null)
		{
			anim.Play(animName);
			// anim is checked for null on every frame, since the component may be destroyed while
			// it is playing.
			while (anim != null && anim.isPlaying)
			{
				yield return null;
			}
		}

		//会話の演出を再生
		System.Collections.IEnumerator waitDrama = UICharacterDrama.WaitForPlay(dramaId, dramaIndex, null, null);
		// The drama starts only after the animation has ended, so the two never overlap.
		while (waitDrama.MoveNext()) { yield return null; }
	}

	System.Collections.IEnumerator SimpleRendition(int dramaId, int dramaIndex)
	{
		//会話の演出を再生
		System.Collections.IEnumerator waitDrama = UICharacterDrama.WaitForPlay(dramaId, dramaIndex, null, null);
		while (waitDrama.MoveNext()) { yield return null; }
	}
}
