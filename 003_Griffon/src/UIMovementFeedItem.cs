using Griffon;
using Griffon.Models;

using UnityEngine;

/// <summary>
/// モック
/// </summary>
public class UIMovementFeedItem : GriffonBehaviour {

	[SerializeField]
	private UISprite iconSprite;
	[SerializeField]
	private UISprite iconSub1Sprite;
	[SerializeField]
	private UISprite iconSub2Sprite;

	[SerializeField]
	private UILabel dayLabel;
	[SerializeField]
	private UILabel timeLabel;
	[SerializeField]
	private UILabel textLabel;

	/// <summary>
	/// アイテム横幅の計算するための基準の値
	/// </summary>
	[SerializeField]
	private float baseWidth = 100.0f;

	private float StartX { get; set; }
	private float EndX { get; set; }
	private float Speed { get; set; }
	private float LineSpace { get; set; }
	private float ItemWidth { get; set; }

	private Transform CachedTransform { get; set; }

	/// <summary>
	/// Caches the transform because Update reads and writes it every frame.
	/// </summary>
	private void Awake() {
		CachedTransform = transform;
	}

	private void Update() {
		// An item deactivates itself at the end, which returns it to the owner's pool.
		if(IsMoveEnd()) {
			gameObject.SetActive( false );
			return;
		}

		//アイテムを移動させる
		Vector3 pos = CachedTransform.localPosition;
		pos.x -= Speed *  Time.smoothDeltaTime;
		CachedTransform.localPosition = pos;
	}

	/// <summary>
	/// アイテムが移動可能な位置まで進んでいるか？
	/// </summary>
	/// <returns><c>true</c>, if displayed was ised, <c>false</c> otherwise.</returns>
	public bool IsDisplayed() {
		// True once the item's right edge plus the gap has cleared the start. For example, with
		// StartX 300, ItemWidth 250 and LineSpace 100, x must drop below -50.
		return StartX > CachedTransform.localPosition.x + ItemWidth + LineSpace;
	}
	
	/// <summary>
	/// アイテムが移動終了しているかどうか？
	/// </summary>
	/// <returns><c>true</c>, if move end was ised, <c>false</c> otherwise.</returns>
	public bool IsMoveEnd() {
		// True once the right edge passes EndX. For example, with EndX -300 and ItemWidth 250, x
		// must drop below -550.
		return EndX > CachedTransform.localPosition.x + ItemWidth;
	}
	
	/// <summary>
	/// フィードデータのセット
	/// </summary>
	/// <param name="model">モデル</param>
	public void SetFeed( FeedInfoModel model ) {

		UIFeedItem.SetFeedIcon( model, iconSprite, iconSub1Sprite, iconSub2Sprite );
		UIUtility.SetLabelText( dayLabel, string.Format( "{0:d2}/{1:d2}", model.FeedTime.Month, model.FeedTime.Day ) );
		UIUtility.SetLabelText( timeLabel, string.Format( "{0:d2}:{1:d2}", model.FeedTime.Hour, model.FeedTime.Minute ) );
		UIUtility.SetLabelText( textLabel, model.Message );
	}
	
	/// <summary>
	/// 移動のパラメータセット
	/// </summary>
	/// <param name="start">スタート位置 X</param>
	/// <param name="end">エンド位置 X</param>
	/// <param name="speed">移動速度</param>
	/// <param name="line_space">アイテム表示間隔</param>
	public void SetMove( float start, float end, float speed, float line_space ) {
		gameObject.SetActive( true );
		StartX = start;
		EndX = end;
		Speed = speed;
		LineSpace = line_space;
		// Measured after SetFeed has set the label, so SetFeed must be called first. The width is
		// the scaled text width plus baseWidth for the icon and date area.
		ItemWidth = textLabel.relativeSize.x * textLabel.transform.localScale.x + baseWidth;
		SetStartPosition( start );
	}

	/// <summary>
	/// 移動開始位置を再計算する
	/// </summary>
	/// <param name="start">移動開始 X 座標</param>
	public void SetStartPosition( float start ) {
		Vector3 pos = CachedTransform.transform.localPosition;
		pos.x = start;
		CachedTransform.transform.localPosition = pos;
	}
}
