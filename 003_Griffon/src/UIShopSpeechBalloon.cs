/*
 * Shows a speech balloon that cycles through TextList. Open resets the index and starts a
 * coroutine that shows one line every three seconds, waits five seconds after the last line, and
 * then closes. Close clears the list, so callers refill TextList before each opening, as
 * UIShopMenu.SetupSpeechBalloon does.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 吹き出し
/// </summary>
public class UIShopSpeechBalloon : WindowBase
{
	/// <summary>
	/// テキスト
	/// </summary>
	[SerializeField]
	private UILabel TextLabel;

	private int index = 0;

	public List<string> TextList { get; private set; }
	public void Awake()
	{
		TextList = new List<string>();
	}

	public override void ReOpen()
	{
		// Reopening restarts from the first line.
		Open();
	}

	public override void Open()
	{
		base.Open();

		index = 0;
		StartCoroutine(UpdateTimer());
	}

	public override void Close()
	{
		base.Close();

		TextList.Clear();
	}

	/// <summary>
	/// テキスト表示タイマー
	/// </summary>
	IEnumerator UpdateTimer()
	{
		//ここでは３秒ごとに見せる
		while(!UpdateText())
		{
			yield return new WaitForSeconds(3.0f);
		}

		yield return new WaitForSeconds(5.0f);
		Close();
	}

	/// <summary>
	/// テキストを更新
	/// </summary>
	/// <returns>テキスト終端に達したらtrue</returns>
	private bool UpdateText()
	{
		int count = TextList.Count;
		if (count == 0)
		{
			return true;
		}

		TextLabel.text = TextList[index++];

		return count <= index;
	}
	
	/// <summary>
	/// ボタン処理
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnButton(GameObject gameobject)
	{
		Close();
	}
}
