/*
 * Extends the virtual stick so that its object follows the thumb, and so that press and release
 * edges play configured animation clips on the Animation components beneath it and spawn
 * configured prefabs. Start caches the starting local position and the Animation list. Update then
 * places this object at that base plus the current stick centre on every frame. Unlike the button
 * version, there is no switch to skip animations and no self-destroy.
 */
using UnityEngine;

public class AnimationStick : VirtualStick 
{
	/// <summary>
	/// Read on every edge with no null check, so both clip arrays must be assigned; an empty array
	/// plays nothing.
	/// </summary>
	public AnimationTag[] AnimButtonDown;
	public AnimationTag[] AnimButtonUp;
	public CreateObjectTag[] CreateObjsButtonDown;
	public CreateObjectTag[] CreateObjsButtonUp;	

	[System.Serializable]
	public class CreateObjectTag
	{
		// Obj材ル
		public GameObject createObject;
		// Obj材ルを子に量るかどうか
		public bool createChild;
	}

	[System.Serializable]
	public class AnimationTag
	{
		public string animationClipName; 
		public bool crossFade;
	}
	
	Animation[] m_AnimationList;
	/// <summary>
	/// The offset is always added to this recorded start, never to the current position, so
	/// movement does not pile up from frame to frame.
	/// </summary>
	Vector3 m_BasePos;

	// Use this for initialization
	public override void Start()
	{
		base.Start();

		// アニメーション娄を述く
		m_AnimationList = GetComponentsInChildren<Animation>();
		m_BasePos = transform.localPosition;
	}

	// Update is called once per frame
	public override void Update()
	{
		base.Update();
		// GetCenter is the drag offset clamped to DragRadius. Example: base (10,5,0) and centre
		// (0.6,-0.8) place the object at (10.6,4.2,0). Because VirtualStick measures its hit
		// circle from the current local position, the circle moves along with the stick.
		Vector2 newCenter = GetCenter();

		transform.localPosition = new Vector3( m_BasePos.x + newCenter.x, m_BasePos.y + newCenter.y, m_BasePos.z);
	}

	protected override void OnButtonDown()
	{
		base.OnButtonDown();
		
		// The press-edge hook runs once per new press, from VirtualStick.ButtonPress.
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
					if (tag.createChild)
					{
						// A child spawn follows the stick as it moves.
						createObj.transform.parent = transform;
					}
				}
			}
		}
	}

	// 殉定のキー隙のアニメーションを与びだす
	void PlayAnimation(string animName, bool crossFade)
	{
		if (null == m_AnimationList)
		{
			return;
		}
		
		for (int i = 0; i < m_AnimationList.Length; i++)
		{
			// Only components that hold a clip with this name play it, and names they lack are
			// ignored.
			if (null != m_AnimationList[i].GetClip(animName))
			{
				if (crossFade)
				{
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
		
		// True if any cached component is playing anything.
		for (int i = 0; i < m_AnimationList.Length; i++)
		{
			if (m_AnimationList[i].isPlaying)
			{
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Called from VirtualStick.ButtonRelease before the centre is reset, so GetCenter still gives
	/// the last drag offset here.
	/// </summary>
	protected override void OnButtonUp()
	{
		base.OnButtonUp();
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
	}
}
