/*
 * Shows an attribute damage value above an enemy. Play sets the sprite and the "+N" text, restarts
 * the clip and stores the enemy as Target. Update then follows the enemy each frame. The display
 * ends when the clip finishes or after playLimitTime seconds, whichever comes first. Finish
 * deactivates the object and clears Target, which the clip callback reads.
 */
using UnityEngine;

/// <summary>
/// 属性ダメージ表示.
/// </summary>
public class UIWeaknessDamage : UIBattle3Dto2D {
	
	[SerializeField]
	private Animation animationTarget = null;
	[SerializeField]
	private string animClipName;
	[SerializeField]	// 属性ラベル.
	private UILabel attributeLabel;
	[SerializeField]	// 属性スプライト.
	private UISprite attributeSprite;
	[SerializeField]	// 属性ダメージが上書きできるようになるまでのアニメーション再生時間.
	private float canBeOverwriteTime;
	[SerializeField]	// スプライト(見た目部分)のルート.
	private GameObject spritesRoot;
	/// <summary>
	/// アニメーション再生開始からの経過時間.
	/// </summary>
	public float PlayTime{ get; set; }
	/// <summary>
	/// エネミー.
	/// 3D表示位置決定に使用.
	/// </summary>
	public BattleData Target{
		get;
		private set;
	}
	[SerializeField]
	private float playLimitTime = 5.0f;
	
	[SerializeField]
	private float screenExtHeight = 0.2f;
	
	[SerializeField]
	private float screenExtWidth = 0.2f;
	
	void Start(){
	}
	
	void Update(){
		
		// 座標更新.
		UpdatePosition();
		PlayTime += Time.deltaTime;
		if(playLimitTime < PlayTime){
			Finish();	 
		}
	}
	
	private void OnDestroy(){
	}
	
	/// <summary>
	/// ダメージ.
	/// </summary>
	public void Play(BattleData target, int damage_attribute, Solleren.Griffon.Network.DAMAGE_ATTRIBUTE_TYPE? attribute)
	{
		// With a null target nothing changes, including a display already running.
		if(target == null){
			return;
		}
		// アクティブにして表示する.
		gameObject.SetActive(true);
		spritesRoot.SetActive (true);
		// 属性ごとのスプライトに切り替える.
        attributeSprite.spriteName = DamageNumber.AttributeSpriteName (attribute);
		attributeLabel.text = "+" + damage_attribute.ToString();
		PlayTime = 0;
		// 表示中のエネミーがいればアニメーションを頭から再生する.
		if(Target != null){
			// 座標更新.
			UpdatePosition();
            // アニメーションを頭に戻す.
            foreach (AnimationState state in animationTarget)
            {
                // Rewinding every clip state restarts the animation when new damage replaces one
                // still on screen; at this point Target still names the previous enemy.
                state.time = 0.0f;
            }
		}
		ActiveAnimation anim = ActiveAnimation.Play(animationTarget, animClipName, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
		if(anim!=null){
			// If Finish already ran, for example through playLimitTime, Target is null and this
			// callback does nothing.
			anim.onFinished = delegate(ActiveAnimation anim2){
				// 表示対象がいない場合は何もしない.
				if(Target == null){
					return;
				}
				Finish();	// 終了.
			};
		}
		Target = target;	// プレイ開始と同時にタゲを設定.(索敵終了判定に使用)
	}
	
	// 終了.
	private void Finish()
	{
		// 非アクティブにして非表示にする.
		gameObject.SetActive(false);
		Target = null; 
	}
	
	/// <summary>
	/// プレイ可能か.
	/// 再生中は一定時間(canBeOverwriteTimeで指定)上書きできない.
	/// なので追撃などで大ダメージがあっても属性ダメージは無視される場合がある.
	/// </summary>
	/// <returns><c>true</c> if this instance, false otherwise.</returns>
	public bool IsCanPlay()
	{
		// Example with canBeOverwriteTime 0.5: an active display at PlayTime 0.3 refuses a new
		// play and accepts one at 0.6; an inactive display always accepts.
		if(this.gameObject.IsActiveInHierarchy() && PlayTime < canBeOverwriteTime){
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// 座標更新.
	/// </summary>
	private void UpdatePosition()
	{
		if(Target == null){
			return;
		}
		Vector3 pos3d = Target.CachedTransform.position;
		// The anchor is raised by the target's UIHeight before conversion; offsets are then added
		// in local space and z is forced to depth.
		pos3d.y += Target.UIHeight;
		Vector3 pos2d = BtlUIMain.ConvertPosition3Dto2D(pos3d , depth);
		this.CachedTransform.position	= pos2d;
		Vector3 pos2d_lacal	= CachedTransform.localPosition;
		pos2d_lacal.x						+= uiOffsetX;
		pos2d_lacal.y						+= uiOffsetY;
		pos2d_lacal.z						= depth;
		CachedTransform.localPosition	= pos2d_lacal;
		
		// 画面外に行ったら非アクティブにする.
		if(spritesRoot.activeSelf != BtlUIMain.IsInsideScreenFrom2d(pos2d, screenExtHeight, screenExtWidth)){
			// Only the visual root is toggled, and only when its state differs from the on-screen
			// test with its margins, so Update keeps tracking while off screen.
			spritesRoot.SetActive(!spritesRoot.activeSelf);
		}
	}
}
