/*
 * Pops up a count widget. Set writes the number and, when asked to show, activates the object and
 * plays the in clip. That clip's finish callback starts the m_dispTime countdown in Update, after
 * which the out clip plays and its callback deactivates the object.
 */
using UnityEngine;

public class UITreasureItem : GriffonBehaviour 
{	
	#region public
	public Animation m_animTarget = null;
	public string m_inAnimClipName;

	public string m_outAnimClipName;
	
	public float m_dispTime = 2.0f;
	
	public UILabel m_labelNum;
	#endregion
    #region private
	float m_time = 0;
	bool m_isDisp = false;	// 表示中.
	#endregion
	
	void Start () 
	{
	}
	
	void Update () 
	{
		if(this.gameObject.IsActiveInHierarchy()==false){
			return;
		}
		if(m_isDisp){
			m_time -= Time.deltaTime;
			if(m_time <= 0){
				// 消去アニメ.
				Close();
			}
		}
	}
	
	private void OnDestroy()
	{
	}
	
	public void Set(int num , bool isOpen)
	{	
		if(m_labelNum!=null){
			m_labelNum.text = num.ToString();
		}
		
		// 表示しない.
		if(!isOpen){
			return;
		}
		
		// 初期化.
		this.gameObject.SetActive(true);
		// Calling Set again while shown restarts the countdown from the full m_dispTime.
		m_time = m_dispTime;
		
		ActiveAnimation anim = ActiveAnimation.Play(m_animTarget, m_inAnimClipName, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
		if(anim!=null){
			anim.eventReceiver = this.gameObject;
			// The callback is looked up by name on eventReceiver, so renaming In_Anim_Finish or
			// Out_Anim_Finish breaks the sequence.
			anim.callWhenFinished = "In_Anim_Finish";
		}
	}
	
	void Close()
	{
		// Cleared first so Update stops counting and does not start the out clip again every
		// frame.
		m_isDisp = false;
		ActiveAnimation anim = ActiveAnimation.Play(m_animTarget, m_outAnimClipName, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
		if(anim!=null){
			anim.eventReceiver = this.gameObject;
			anim.callWhenFinished = "Out_Anim_Finish";
		}
	}
	
	void In_Anim_Finish()
	{
		m_isDisp = true;
	}
	void Out_Anim_Finish()
	{
		this.gameObject.SetActive(false);
	}
}
