/*
 * Plays back an edited action against its animation clip. After SetAction and SetTrigger, plus
 * SetTarget for target-relative entries, StartAction reads the clip length and builds one tracking
 * list per entry list. Each UpDateAction call then compares a playback time with each entry's
 * start time and raises the matching delegate. Effects, hits, sounds and events fire once per
 * start. Forward moves report only the movement since the previous call. When the time reaches the
 * clip length, playback stops and onActionEnd is raised.
 */
using UnityEngine;
using System.Collections.Generic;

public class EditActionObject : MonoBehaviour
{
	public delegate void CollisionDelegate(Vector3 pos, float time, float widht, float height);
	public CollisionDelegate onCollision = null;
	public delegate void AddEffectDelegate(uint effectID, Vector3 pos, Vector3 rot, float timelimit, string linkTarget);
	public AddEffectDelegate onAddEffect = null;
	public delegate void ActionEndDelegate();
	public ActionEndDelegate onActionEnd = null;
	public delegate void SePlayDelegate(int seID, float volume, float pitch);
	public SePlayDelegate onSePlay = null;
	public delegate void FrontMoveDelegate(Vector3 pos);
	public FrontMoveDelegate onFrontMove = null;
	public delegate void EventPlayDelegate(ACTION_EVENTDATA_TYPE eventType, int eventID);
	public EventPlayDelegate onEvent = null;

	/// <summary>
	/// Action being played; set by SetAction and read by StartAction and both UpDateAction
	/// overloads.
	/// </summary>
	private EditActionData m_playActionData = null;
	/// <summary>
	/// These five lists are index-aligned with the matching entry lists of m_playActionData and are
	/// rebuilt by StartAction. The bool lists mark entries already fired; the float list holds each
	/// forward-move entry's elapsed time, clamped to its moveTime.
	/// </summary>
	private List<bool> m_effectPlayList = null;
	private List<bool> m_hitPlayList = null;
	private List<float> m_frontMovePlayList = null;
	private List<bool> m_sePlayList = null;
	private List<bool> m_eventPlayList = null;
	/// <summary>
	/// Supplies the Animation component whose clip sets the end time and whose state time feeds
	/// UpDateAction(). It is also the transform for TRIGGER-relative offsets.
	/// </summary>
	private GameObject m_trigger = null;
	/// <summary>
	/// Read only by entries whose criterionType is TARGET.
	/// </summary>
	private GameObject m_target = null;
	/// <summary>
	/// True from StartAction until the time reaches m_playMaxTime; while false, UpDateAction does
	/// nothing.
	/// </summary>
	private bool m_isPlayCheck = false;
	private float m_playMaxTime = 0.0f;

	/// <summary>
	/// These wrappers invoke a callback only when one is assigned, so unset callbacks are skipped
	/// silently.
	/// </summary>
	private void OnCollision(Vector3 pos, float  time, float widht, float height)
	{
		if(this.onCollision != null)
		{
			this.onCollision(pos, time, widht, height);
		}
	}

	private void OnAddEffect(uint effectID, Vector3 pos, Vector3 rot, float timelimit, string linkTarget)
	{
		if(this.onAddEffect != null)
		{
			this.onAddEffect(effectID, pos, rot, timelimit, linkTarget);
		}
	}

	private void OnActionEnd()
	{
		if(this.onActionEnd != null)
		{
			this.onActionEnd();
		}
	}
	
	private void OnSePlay(int seID, float volume, float pitch)
	{
		if(this.onSePlay != null)
		{
			this.onSePlay(seID, volume, pitch);
		}
	}

	private void OnFrontMove(Vector3 pos)
	{
		if(this.onFrontMove != null)
		{
			this.onFrontMove(pos);
		}
	}

	private void OnEvent(ACTION_EVENTDATA_TYPE eventType, int eventID)
	{
		if(this.onEvent != null)
		{
			this.onEvent(eventType, eventID);
		}
	}

	/// <summary>
	/// StartAction must run again before UpDateAction, since the update loops index these lists.
	/// </summary>
	public void Delete()
	{
		this.m_effectPlayList.Clear ();
		this.m_effectPlayList = null;

		this.m_hitPlayList.Clear ();
		this.m_hitPlayList = null;

		this.m_frontMovePlayList.Clear ();
		this.m_frontMovePlayList = null;

		this.m_sePlayList.Clear ();
		this.m_sePlayList = null;

		this.m_eventPlayList.Clear ();
		this.m_eventPlayList = null;
	}

	public void SetTrigger(GameObject root)
	{
		this.m_trigger = root;
	}

	public GameObject GetTrigger()
	{
		return this.m_trigger;
	}

	public void SetTarget(GameObject target)
	{
		this.m_target = target;
	}

	public GameObject GetTarget()
	{
		return this.m_target;
	}

	/// <summary>
	/// Only stores the reference and always returns true; playback starts in StartAction.
	/// </summary>
	public bool SetAction(EditActionData actionData)
	{
		this.m_playActionData = actionData;
		return true;
	}

	public EditActionData GetAction()
	{
		return this.m_playActionData;
	}

	public void StartAction()
	{
		if(this.m_playActionData == null)
		{
			return;
		}
		if(this.m_trigger == null)
		{
			return;
		}
		
		//アニメーションが無ければ実行できない
		string motionIdString = ((int)this.m_playActionData.motionID).ToString ();
		// The state is looked up by the motion ID as a decimal string, so motionID 12 needs a
		// state named "12".
		Animation animation = this.m_trigger.GetComponent<Animation> ();
		// The clip length in seconds becomes the time at which UpDateAction ends playback.
		this.m_playMaxTime = animation[motionIdString].clip.length;

		// Existing lists are reused and cleared of a previous run's flags, so every entry starts
		// unfired.
		if(this.m_effectPlayList == null)
		{
			this.m_effectPlayList = new List<bool> ();
		}
		else if(this.m_effectPlayList.Count != 0)
		{
			this.m_effectPlayList.Clear ();
		}

		if(this.m_hitPlayList == null)
		{
			this.m_hitPlayList = new List<bool> ();
		}
		else if(this.m_hitPlayList.Count != 0)
		{
			this.m_hitPlayList.Clear ();
		}

		if(this.m_frontMovePlayList == null)
		{
			this.m_frontMovePlayList = new List<float> ();
		}
		else if(this.m_frontMovePlayList.Count != 0)
		{
			this.m_frontMovePlayList.Clear ();
		}

		if(this.m_sePlayList == null)
		{
			this.m_sePlayList = new List<bool> ();
		}
		else if(this.m_sePlayList.Count != 0)
		{
			this.m_sePlayList.Clear ();
		}

		if(this.m_eventPlayList == null)
		{
			this.m_eventPlayList = new List<bool> ();
		}
		else if(this.m_eventPlayList.Count != 0)
		{
			this.m_eventPlayList.Clear ();
		}

		// One unfired flag, or zero elapsed time, per entry keeps the indices used in UpDateAction
		// aligned.
		for(int i = 0; i < this.m_playActionData.m_listEditDrawEffectData.Count; i++)
		{
			this.m_effectPlayList.Add (false);
		}

		for(int i = 0; i < this.m_playActionData.m_listEditHitData.Count; i++)
		{
			this.m_hitPlayList.Add (false);
		}

		for(int i = 0; i < this.m_playActionData.m_listEditFrontMoveData.Count; i++)
		{
			this.m_frontMovePlayList.Add (0.0f);
		}

		for(int i = 0; i < this.m_playActionData.m_listEditSeData.Count; i++)
		{
			this.m_sePlayList.Add (false);
		}

		for(int i = 0; i < this.m_playActionData.m_listEditEventData.Count; i++)
		{
			this.m_eventPlayList.Add (false);
		}
		
		// Updates are enabled only after every list is sized.
		this.m_isPlayCheck = true;

		// Resets each forward-move entry's accumulated movement, so the first increment is
		// measured from zero.
		foreach(EditFrontMoveData f in this.m_playActionData.m_listEditFrontMoveData)
		{
			f.m_subMoveData = Vector3.zero;
		}
	}

	public void UpDateAction()
	{
		if(this.m_playActionData == null)
		{
			return;
		}
		if(this.m_trigger == null)
		{
			return;
		}
		if(this.m_isPlayCheck == false)
		{
			return;
		}
		string motionIdString = ((int)this.m_playActionData.motionID).ToString ();
		// Uses the trigger's current animation state time as the check time.
		UpDateAction (this.m_trigger.animation [motionIdString].time);
	}

	/// <summary>
	/// Each category loop keeps a counter i to address its tracking list. The end check comes after
	/// all categories, so entries starting exactly at the clip length still fire.
	/// </summary>
	public void UpDateAction(float checkTime)
	{
		if(this.m_playActionData == null)
		{
			return;
		}
		if(this.m_trigger == null)
		{
			return;
		}
		if(this.m_isPlayCheck == false)
		{
			return;
		}

		int i = 0;

		foreach(EditDrawEffectData effectData in this.m_playActionData.m_listEditDrawEffectData)
		{
			// An entry fires on the first call whose time reaches its start; its flag blocks later
			// calls.
			if(checkTime >= effectData.startTime &&
			   this.m_effectPlayList[i] == false)
			{
				this.m_effectPlayList[i] = true;
				// A timeLimit at float.MaxValue means no limit and is passed through. Otherwise it
				// becomes an absolute expiry, e.g. checkTime 1.2 plus timeLimit 0.5 gives 1.7.
				float time = (effectData.timeLimit >= float.MaxValue) ? float.MaxValue : checkTime + effectData.timeLimit;
				// TRIGGER offsets are in the trigger's local space, and the trigger's local Euler
				// angles are added to the rotation. TARGET offsets are added along world axes, and
				// the rotation is the offset alone. Any other type is marked fired but emits
				// nothing.
				if(effectData.criterionType == CRITERION_TYPE.TRIGGER)
				{
					Vector3 rot = this.m_trigger.transform.localRotation.eulerAngles;
					this.OnAddEffect(effectData.effectID, this.m_trigger.transform.TransformPoint(effectData.offsetPoisiton), rot + effectData.offsetRotation, time, effectData.linkTargetName);
				}
				else if(effectData.criterionType == CRITERION_TYPE.TARGET)
				{
					Vector3 pos = new Vector3(this.m_target.transform.position.x + effectData.offsetPoisiton.x, this.m_target.transform.position.y + effectData.offsetPoisiton.y, this.m_target.transform.position.z + effectData.offsetPoisiton.z);
					this.OnAddEffect(effectData.effectID, pos, effectData.offsetRotation, time, effectData.linkTargetName);
				}
			}
			i++;
		}
		
		i = 0;
		foreach(EditHitData hitData in this.m_playActionData.m_listEditHitData)
		{
			if(checkTime >= hitData.startTime &&
			   this.m_hitPlayList[i] == false)
			{
				this.m_hitPlayList[i] = true;
				if(hitData.criterionType == CRITERION_TYPE.TRIGGER)
				{
					// Only x and z of this vector are used, carrying width and height. The
					// timeLimit is passed unchanged, not converted to an absolute time as for
					// effects.
					Vector3 scale = new Vector3(hitData.sizeWidth, 1.0f, hitData.sizeHeight);
					this.OnCollision(this.m_trigger.transform.TransformPoint(hitData.offsetPoisiton), hitData.timeLimit, scale.x, scale.z);
				}
				else if(hitData.criterionType == CRITERION_TYPE.TARGET)
				{
					Vector3 pos = new Vector3(this.m_target.transform.position.x + hitData.offsetPoisiton.x, this.m_target.transform.position.y + hitData.offsetPoisiton.y, this.m_target.transform.position.z + hitData.offsetPoisiton.z);
					this.OnCollision(pos, hitData.timeLimit, hitData.sizeWidth, hitData.sizeHeight);
				}
			}
			i++;
		}

		i = 0;
		foreach(EditFrontMoveData frontData in this.m_playActionData.m_listEditFrontMoveData)
		{
			// Moves run on every call after their start. Example: move (0,0,3) over moveTime 1.5
			// gives (0,0,2) per second. At elapsed 0.5 the total is (0,0,1); with (0,0,0.4)
			// already reported, (0,0,0.6) is sent. Once the elapsed time is clamped, later calls
			// send zero.
			if(frontData.moveStartTime <= checkTime)
			{
				float time = checkTime - frontData.moveStartTime;
				this.m_frontMovePlayList[i] = time;
				if(this.m_frontMovePlayList[i] >= frontData.moveTime)
				{
					this.m_frontMovePlayList[i] = frontData.moveTime;
				}
				if(this.m_frontMovePlayList[i] != 0.0f)
				{
					//前進
					time = this.m_frontMovePlayList[i];
					// A moveTime of 0 clamps the elapsed time to 0, so the else branch runs and
					// this division is not reached.
					Vector3 dis = frontData.move / frontData.moveTime;
					Vector3 move = dis * time;
					move -= frontData.m_subMoveData;
					frontData.m_subMoveData = dis * time;
					this.OnFrontMove(move);
				}
				else
				{
					//フレームの初めだったらサブ移動量をリセット
					frontData.m_subMoveData = Vector3.zero;
				}
			}
			i++;
		}

		i = 0;
		foreach(EditSeData seData in this.m_playActionData.m_listEditSeData)
		{
			if(checkTime >= seData.startTime &&
			   this.m_sePlayList[i] == false)
			{
				this.m_sePlayList[i] = true;
				this.OnSePlay(seData.seID, seData.volume, seData.pitch);
			}
			i++;
		}

		i = 0;
		foreach(EditEventData eventData in this.m_playActionData.m_listEditEventData)
		{
			if(checkTime >= eventData.startTime &&
			   this.m_eventPlayList[i] == false)
			{
				this.m_eventPlayList[i] = true;
				this.OnEvent(eventData.eventType, eventData.eventID);
			}
			i++;
		}

		//再生時間過ぎたので終了させます
		if(this.m_playMaxTime <= checkTime)
		{
			// Clearing the flag first turns later UpDateAction calls into no-ops, so onActionEnd
			// is raised once.
			this.m_isPlayCheck = false;
			this.OnActionEnd();
			return;
		}
	}

	// Use this for initialization
	void Start ()
	{			
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
