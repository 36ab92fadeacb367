/*
 * Runs a blow-off death. Restart raises the dead-blow-off immobilized flag and then defers to
 * BlowOff. When WaitEnd runs, it spawns the mob's death effect at the current position and hides
 * the object. Each later frame then waits for the server's death notice before requesting deletion
 * and switching to an empty loop. onStateEnd lowers the flag and, if the vanish step was reached,
 * shows the object again.
 */
using UnityEngine;
using Game;
using GriffonData;

namespace Griffon.ObjectState
{
	public class DeadBlowOff : BlowOff
	{
		/// <summary>
		/// Set only by Vanish, and tells onStateEnd whether visibility has to be restored.
		/// </summary>
		private bool isVanished = false;

		public DeadBlowOff()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.DEAD_BLOWOFF; }}

		public override void Restart(ObjectStateExtend extend)
		{
			// Cleared before the base Restart so that a reused instance does not carry an earlier
			// vanish into onStateEnd.
			isVanished = false;
			battleData.ImmobilizedFlag.On((int)IMMOBILIZED_FLAG.DEAD_BLOWOFF);
			base.Restart(extend);
		}

		public override void onStateEnd()
		{
			if (isVanished)
			{
				CharaManager.SetVisible(gameObject, true);
			}

			battleData.ImmobilizedFlag.Off((int)IMMOBILIZED_FLAG.DEAD_BLOWOFF);
			base.onStateEnd();
		}

		public override void WaitEnd()
		{
			MOB_DATA mobData = battleData.mobData;

			//演出のためのエフェクトを出す
			UnityEngine.Vector3 effect_pos = CachedTransform.position;
			EffectLoadNotification notification = new EffectLoadNotification(battleData.EffectRoot.effectOwner);
			notification.OnResultGameObject = delegate(GameObject effectObject)
			{
				if (effectObject != null)
				{
					effectObject.transform.position = effect_pos;
				}
			};

			battleData.EffectRoot.CreateEffect((int)mobData.deathEffectId, false, notification);

			CharaManager.SetVisible(gameObject, false);
			SetUpdateFunction(Vanish);
		}

		private void Vanish()
		{
			// 完全消滅
			CharaManager.SetVisible(gameObject, false);
			isVanished = true;

			SetUpdateFunction(ObjectDeleteWaitFromServer);
		}

		private void ObjectDeleteWaitFromServer()
		{
			// Until the server reports the death, this runs every frame and does nothing, so
			// deletion is never requested locally ahead of the server.
			if (battleData.StateCtrl.isRecvServerDead)
			{
				CharaManager.GetInstance().RequestDelete(battleData.ObjectID);
				SetUpdateFunction(DeadLoop);
			}
		}

		public void DeadLoop()
		{
		}
	}
}
