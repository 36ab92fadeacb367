using UnityEngine;

/// <summary>
/// 3Dのバトルキャラクターの位置に2D表示を追従させる.
/// </summary>
public class UIBattle3Dto2D : GriffonBehaviour
{
	/// <summary>
	/// 2D座標X軸オフセット.
	/// </summary>
	[SerializeField]
	protected float uiOffsetX = 0f;

	/// <summary>
	/// 2D座標Y軸オフセット.
	/// </summary>
	[SerializeField]
	protected float uiOffsetY = 0f;

	/// <summary>
	/// 2D座標Z軸オフセット.
	/// </summary>
	[SerializeField]
	protected float depth = 0f;

	/// <summary>
	/// This field is not read by this class or by SpeechBalloon.
	/// </summary>
	[SerializeField]
	protected float clampOffsetY = 10f;

	/// <summary>
	/// Transformを保持するプロパティ.
	/// </summary>
	protected Transform CachedTransform { get; private set; }

	/// <summary>
	/// 初期化.
	/// </summary>
	protected virtual void Awake()
	{
		// Subclasses that override Awake must call this, or CachedTransform stays null.
		CachedTransform = transform;
	}
}
