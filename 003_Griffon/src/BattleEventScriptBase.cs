using System;
using System.Collections;
using UnityEngine;
using Game.Action;
using Game.Manager;

/// <summary>
/// Base of the battle event prefabs (BattleEvent_*, Event_Ginkage*): a subclass's own coroutine
/// plays the scene with these helpers and calls EventDone; BattleEventController waits for
/// IsEventDone. The prefab holds the effect ids and the camera paths its steps name by index.
/// </summary>
public class BattleEventScriptBase : MonoBehaviour
{
	public int[] effectIDs = new int[0];
	public CameraPathController[] cameraPaths = new CameraPathController[0];

	public bool IsEventDone { get; private set; }

	// BGM volume before FadeBGMVolume, for FadeReturnBGMVolume
	private float? savedBGMVolume;
	private readonly EffectOwner effectOwner = new EffectOwner();

	protected void EventDone()
	{
		IsEventDone = true;
	}

	/// <summary>
	/// Asks a stepped event (driven by a drama's "/goto_step") to play the given step.
	/// </summary>
	public virtual void UpdateStep(int step)
	{
	}

	public virtual bool IsStepPlaying()
	{
		return false;
	}

	protected IEnumerator WaitFadeOut()
	{
		return FadeManager.FadeOutAndWait();
	}

	protected IEnumerator WaitFadeIn()
	{
		return FadeManager.FadeInAndWait();
	}

	protected IEnumerator FadeBGMVolume(float rate)
	{
		SoundManager sound = MonoInstance<SoundManager>.GetInstance();
		if (sound == null) yield break;
		if (!savedBGMVolume.HasValue) savedBGMVolume = sound.SettingVolumeRate;
		yield return StartCoroutine(FadeVolume(sound, savedBGMVolume.Value * rate));
	}

	protected IEnumerator FadeReturnBGMVolume()
	{
		SoundManager sound = MonoInstance<SoundManager>.GetInstance();
		if (sound == null || !savedBGMVolume.HasValue) yield break;
		yield return StartCoroutine(FadeVolume(sound, savedBGMVolume.Value));
		savedBGMVolume = null;
	}

	// Moves the BGM volume to target over one second
	private IEnumerator FadeVolume(SoundManager sound, float target)
	{
		float from = sound.SettingVolumeRate;
		for (float time = 0f; time < 1f; time += Time.deltaTime)
		{
			sound.VolumeRate = Mathf.Lerp(from, target, time);
			yield return null;
		}
		sound.VolumeRate = target;
	}

	protected void VanishAllEnemy()
	{
		CharaManager.GetInstance().VanishAllEnemy();
	}

	protected void VanishAllDestructionObject()
	{
		CharaManager.GetInstance().VanishAllDestructionObject();
	}

	// Puts a made character under the event and hands its controller on
	private void SetupEventCharacter(GameObject character, Action<EventCharacterController> OnMake)
	{
		character.transform.parent = transform;
		EventCharacterController ctrl = character.AddComponent<EventCharacterController>();
		ctrl.Initialize();
		OnMake(ctrl);
	}

	protected IEnumerator MakeEventMob(uint mob_id, Action<EventCharacterController> OnMake)
	{
		EventMobCharacter mob = new EventMobCharacter(MobTableHelper.GetMobData(mob_id));
		SetupEventCharacter(mob.MakeCharacter(), OnMake);
		yield break;
	}

	protected IEnumerator MakeEventPlayer(ActionPartyManager.MemberInfo member, Action<EventCharacterController> OnMake)
	{
		EventPlayerCharacter player = new EventPlayerCharacter(new PlayerModelData(member.PlayerInfo));
		GameObject character = null;
		yield return StartCoroutine(player.MakePlayerCharacter(member.PlayerInfo.objectid, obj => { character = obj; }));
		SetupEventCharacter(character, OnMake);
	}

	protected IEnumerator PlayEffect(int index)
	{
		return PlayEffect(index, false, null);
	}

	protected IEnumerator PlayEffect(int index, Action<EffectController> OnCreate)
	{
		return PlayEffect(index, false, OnCreate);
	}

	protected IEnumerator PlayEffect(int index, bool loop, Action<EffectController> OnCreate)
	{
		return PlayEffect(index, Vector3.zero, loop, OnCreate);
	}

	/// <summary>
	/// Creates the effect of the prefab's index-th id at pos and waits until it is there.
	/// </summary>
	protected IEnumerator PlayEffect(int index, Vector3 pos, bool loop, Action<EffectController> OnCreate = null)
	{
		bool created = false;
		EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
		notify.OnResultController = effect =>
		{
			created = true;
			if (OnCreate != null) OnCreate(effect);
		};
		EffectRootController.FindEffectRoot().CreateEffectToController(effectIDs[index], loop, pos, notify);
		while (!created)
		{
			yield return null;
		}
	}

	protected void DeleteEffect(EffectController effect)
	{
		if (effect != null)
		{
			effect.RequestDelete();
		}
	}

	/// <summary>
	/// Sets the index-th camera path to move the event camera (along bezierTarget when given).
	/// </summary>
	protected CameraPathController SetupCamera(int index, Transform bezierTarget = null)
	{
		CameraPathController ctrl = cameraPaths[index];
		ctrl.Setup(CameraUtil.FindEventCameraObject().transform, bezierTarget);
		return ctrl;
	}

	/// <summary>
	/// A copy of the index-th camera path under the event, for a character to walk along.
	/// </summary>
	protected CameraPathController InstantiateCameraPath(int index)
	{
		CameraPathController ctrl = (CameraPathController)Instantiate(cameraPaths[index]);
		ctrl.transform.parent = transform;
		return ctrl;
	}

	/// <summary>
	/// An empty object under the event that sounds and effects can follow.
	/// </summary>
	protected GameObject CreateLinkObject(string name)
	{
		GameObject link = new GameObject(name);
		link.transform.parent = transform;
		return link;
	}

	void OnDestroy()
	{
		effectOwner.Dispose();
	}
}
