/*
 * Scrolls a queue of news strings right to left across a framed label, one string at a time.
 * SetNewsList fills the queue and places the first string at the frame's right edge. Update moves
 * the label only while the window is open. Once the current string has fully left on the left,
 * Update loads the next one, and after the last it empties the label and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;

public class UIFlashNews : WindowBase {
	/// <summary>
	/// 流すテキスト
	/// </summary>
	[SerializeField]
	private UILabel newsLabel;
	/// <summary>
	/// 枠のスプライト
	/// </summary>
	[SerializeField]
	private UISprite frameSprite;

	private bool isOpend;
	/// <summary>
	/// 流れる速度
	/// </summary>
	[SerializeField]
	private float moveSpeed = 200.0f;

	Queue<string> newsQueue = new Queue<string>();

	/// <summary>
	/// ウィンドウが開かれたとき
	/// </summary>
	protected override void Opened() {
		base.Opened();
		isOpend = true; 
	}
	
	/// <summary>
	/// ウィンドウが閉じられたとき
	/// </summary>
	protected override void Closed() {
		base.Closed();
		isOpend = false;
	}	
	
	private float windowWidthHalf() {
		return frameSprite.gameObject.transform.localScale.x * 0.5f;
	}

	/// <summary>
	/// 告知テキストのセット：リストの文章を順に流す
	/// </summary>
	/// <param name="newsList">News list.</param>
	public void SetNewsList( List<string> newsList ) {
		if(newsList == null || newsList.Count == 0) {
			return;
		}
		
		newsQueue.Clear();
		foreach(string text in newsList){
			newsQueue.Enqueue( text );
		}
		
		StartNewsDisplay();
	}

	private void StartNewsDisplay() {
		newsLabel.text = newsQueue.Dequeue();
		
		newsLabel.MakePixelPerfect();
		
		//初期位置に
		Vector3 pos = newsLabel.transform.localPosition;
		pos.x = windowWidthHalf();
		newsLabel.transform.localPosition = pos;
	}
	
	private void Update() {
		if(string.IsNullOrEmpty( newsLabel.text ) || !isOpend) {
			return;
		}
		
		//テキストを移動させる
		Vector3 pos = newsLabel.transform.localPosition;
		pos.x -= moveSpeed * Time.smoothDeltaTime;
		newsLabel.transform.localPosition = pos;

		// The label has passed when its right edge (width from scale times relative size, plus a
		// 20 margin) is left of the negated half width. With a frame scale of 600 and a label 200
		// wide, x must drop below -520, so from 300 at 200 units per second that takes about 4.1
		// seconds.
		if(-windowWidthHalf() > (pos.x + ( newsLabel.transform.localScale.x * newsLabel.relativeSize.x + 20.0f ))) {
			if(newsQueue.Count != 0) {
				StartNewsDisplay();
			} else {
				newsLabel.text = string.Empty;
				this.Close();
			}
		}
	}
}
