/*
 * Extends the virtual button so that its press and release edges play configured animation clips
 * on the Animation components under this object, spawn configured prefabs at its position, and can
 * destroy the button. Start caches the Animation list that PlayAnimation and IsPlayingAnimation
 * scan, and both treat a missing list as nothing to play. The base OnButtonDown and OnButtonUp run
 * first, so the checked state and callbacks still fire when UseDownAnim or UseUpAnim skip the
 * rest. ButtonDown lets other code run the press path directly.
 */
using UnityEngine;

public class AnimationButton : VirtualButton
{
	/// <summary>
	/// Read on every press edge with no null check, so it must be assigned; an empty array plays
	/// nothing.
	/// </summary>
	public AnimationTag[] AnimButtonDown;
	public AnimationTag[] AnimButtonUp;
	/// <summary>
	/// A null array or a null createObject entry is skipped, so leaving these unset is allowed.
	/// </summary>
	public CreateObjectTag[] CreateObjsButtonDown;
	public CreateObjectTag[] CreateObjsButtonUp;

	[System.Serializable]
	public class AnimationTag
	{
		public string animationClipName; 
		public bool crossFade;
	}

	[System.Serializable]
	public class CreateObjectTag
	{
		// Obj材ル
		public GameObject createObject;
		// Obj材ルを子に量るかどうか
		public bool createChild;
	}

	// ボタン抚毋した板にボタンを陛すか
	public bool ButtonDownDie;
	// ボタン氓祈した板にボタンを陛すか
	public bool ButtonUpDie;

	/// <summary>
	/// Null until Start runs; PlayAnimation and IsPlayingAnimation treat null as an empty list.
	/// </summary>
	protected Animation[] m_AnimationList;

	// アニメーションを与びだすかどうか
	public bool UseDownAnim = true;
	public bool UseUpAnim = true;

	// Use this for initialization
	public override void Start()
	{
		// The base start runs before the Animation components on this object and its children are
		// cached.
		base.Start();

		// アニメーション娄を述く
		m_AnimationList = GetComponentsInChildren<Animation>();
	}

	protected override void OnButtonDown()
	{
		base.OnButtonDown();
		// アニメーションを与びだす杉徽伏たら抜ける
		if (UseDownAnim == false)
		{
			// Returning here also skips the spawning and the ButtonDownDie destroy below, not only
			// the clips.
			return;
		}

		for (int index = 0; index < AnimButtonDown.Length; index++)
		{
			PlayAnimation(AnimButtonDown[index].animationClipName, AnimButtonDown[index].crossFade);
		}

		if (null != CreateObjsButtonDown)
		{
			for (int index = 0; index < CreateObjsButtonDown.Length; index++)
			{
				CreateObjectTag tag = CreateObjsButtonDown[index];
				
				if (null != tag.createObject)
				{
					// 材ル
					GameObject createObj = (GameObject)Instantiate(tag.createObject, transform.position, transform.rotation);
					// Reparenting makes the spawned object follow this button and go away with it
					// if the button is destroyed.
					if (tag.createChild)
					{
						createObj.transform.parent = transform;
					}
				}
			}
		}

		if( ButtonDownDie )
		{
			// Unity defers Destroy to the end of the frame, so the spawns above have already been
			// made.
			Destroy( this.gameObject );
		}
	}
	
	// 殉定のキー隙のアニメーションを与びだす
	protected void PlayAnimation(string animName, bool crossFade)
	{
		if (null == m_AnimationList)
		{
			return;
		}
		
		for (int i = 0; i < m_AnimationList.Length; i++)
		{
			// Only components that hold a clip with this name are told to play it, so one name can
			// drive several children and an unknown name is ignored.
			if (null != m_AnimationList[i].GetClip(animName))
			{
				if (crossFade)
				{
					// CrossFade blends in from the current state, while Play switches at once.
					m_AnimationList[i].CrossFade(animName);
				}
				else
				{
					m_AnimationList[i].Play(animName);
				}
			}
		}
	}

	// アニメーション嗯いかどうか
	public bool IsPlayingAnimation()
	{
		if (null == m_AnimationList)
		{
			return false;
		}
		
		for (int i = 0; i < m_AnimationList.Length; i++)
		{
			// Returns true as soon as any cached component is playing any clip, not only the clips
			// started here.
			if (m_AnimationList[i].isPlaying)
			{
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// This is public in the base, so outside code can also run the release path, which here
	/// mirrors the press path with the Up arrays and ButtonUpDie.
	/// </summary>
	public override void OnButtonUp()
	{
		base.OnButtonUp();
		// アニメーションを与びだす杉徽伏たら抜ける
		if (UseUpAnim == false)
		{
			return;
		}

		for(int index = 0; index < AnimButtonUp.Length; index++)
		{
			PlayAnimation(AnimButtonUp[index].animationClipName, AnimButtonUp[index].crossFade);
		}

		if (null != CreateObjsButtonUp)
		{
			for (int index = 0; index < CreateObjsButtonUp.Length; index++)
			{
				CreateObjectTag tag = CreateObjsButtonUp[index];
				
				if (null != tag.createObject)
				{
					// 材ル
					GameObject createObj = (GameObject)Instantiate(tag.createObject, transform.position, transform.rotation);
					if (tag.createChild)
					{
						createObj.transform.parent = transform;
					}
				}
			}
		}

		if( ButtonUpDie )
		{
			Destroy( this.gameObject );
		}
	}
	
	/// <summary>
	/// Runs the press-edge behaviour without changing VirtualButton's pressed flags.
	/// </summary>
	public void ButtonDown()
	{
		OnButtonDown();
	}
}
