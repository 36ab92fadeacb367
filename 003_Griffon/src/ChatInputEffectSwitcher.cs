/*
 * Shows a typing indicator effect on a character while its IsNowWriting flag is set, and updates
 * it only for characters on the local player's team. Start waits for the BattleData component,
 * then requests the effect asynchronously. The load callback stores the object, and Update
 * afterwards toggles it whenever the flag differs from the cached nowWriting.
 */
using UnityEngine;
using System.Collections;
using Game.Manager;

public class ChatInputEffectSwitcher : GriffonBehaviour
{
	private const int effectId = 60000031;
	private BattleData player;
	private bool nowWriting = false;
	private EffectOwner effectOwner = new EffectOwner();

	private EffectRootController effectRoot;
	private GameObject writingEffect;

	/// <summary>
	/// Yields a frame and retries until BattleData is found, so the effect is never requested
	/// before it exists.
	/// </summary>
	IEnumerator Start()
	{
		while (true)
		{
			player = gameObject.GetComponent<BattleData>();
			if (player != null)
			{
				break;
			}

			yield return null;
		}

		effectRoot = EffectRootController.FindEffectRoot();
		MakeEffect();
	}

	/// <summary>
	/// Disposes the owner that the load request was registered with.
	/// </summary>
	private void OnDestroy()
	{
		effectOwner.Dispose();
	}

	private void Update()
	{
		if (writingEffect != null && nowWriting != player.privateFlag.IsNowWriting && IsFriendTeam())
		{
			writingEffect.SetActive(player.privateFlag.IsNowWriting);
			nowWriting = player.privateFlag.IsNowWriting;
		}
	}

	private void MakeEffect()
	{
		effectRoot = EffectRootController.FindEffectRoot();
		var effectLoadNotification = new EffectLoadNotification(effectOwner);
		effectLoadNotification.OnResultController = (effect) =>
		{
			if (effect != null)
			{
				writingEffect = effect.gameObject;
				if (player != null)
				{
					writingEffect.SetActive(player.privateFlag.IsNowWriting);
				}
				else
				{
					writingEffect.SetActive(false);
				}
			}
		};

		effectRoot.CreateTransformEffectToController(effectId, true, gameObject, effectLoadNotification);
	}
	private bool IsFriendTeam()
	{
		if (ManagerBase<CharaManager>.GetInstance().SelfObject == null)
		{
			return false;
		}

		return BattleData.IsFriendTeam(ManagerBase<CharaManager>.GetInstance().SelfObject, player);
	}
}
