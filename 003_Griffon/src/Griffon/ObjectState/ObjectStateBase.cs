/*
 * Base of every object state: a small state machine driven by swappable update delegates.
 * MakeObjectState builds a state, fills in its game object and battle data, and calls Setup.
 * Restart then installs the first step, and each Update runs the current step, then the action
 * wrapper's onUpdate, then the OnUpdate hook. A state is done once its step delegate is null,
 * which requestEndState sets. Playing an action disposes the previous ObjectAction and creates a
 * fresh one, so each state keeps at most one wrapper subscribed to controller events.
 */
using System;
using UnityEngine;
using Game;
using GriffonData;

namespace Griffon.ObjectState
{
	public abstract class ObjectStateBase : IDisposable
	{
		/// <summary>
		/// The per-frame step; null means the state has finished, which is what IsDone reports.
		/// </summary>
		private Action m_updateState;
		/// <summary>
		/// Separate delegate run by FixedUpdate; IsDone does not look at it.
		/// </summary>
		private Action m_fixedUpdateState;

		/// <summary>
		/// The wrapper for the current action; it is null before the first PlayAction and after
		/// Dispose.
		/// </summary>
		protected ObjectAction m_action;

		public UnityEngine.GameObject gameObject { get; private set; }
		public BattleData battleData { get; private set; }
		private Transform transform { get; set; }

		protected Transform CachedTransform
		{
			get
			{
				// The game object may be unset or destroyed; in that case this returns null and
				// tries again on the next access.
				if (transform == null && gameObject != null)
				{
					transform = gameObject.transform;
				}
				return transform;
			}
		}


		protected ObjectStateBase()
		{
		}

		public abstract OBJECT_STATE StateType { get; }

		public abstract void Restart(ObjectStateExtend extend);

		public virtual void Setup() { }

		public virtual void Dispose()
		{
			DisposeAction();
		}

		protected void DisposeAction()
		{
			if (m_action != null)
			{
				m_action.Dispose();
				m_action = null;
			}
		}

		protected virtual void PlayAction(ACTION_ID id)
		{
			PlayAction((uint)id, null);
		}

		protected virtual void PlayAction(ACTION_ID id, float? fadeTime)
		{
			PlayAction((uint)id, fadeTime);
		}

		protected virtual void PlayAction(uint id)
		{
			PlayAction(id, null);
		}

		protected virtual void PlayAction(uint id, float? fadeTime)
		{
			// Disposing first removes the old wrapper's event subscriptions before the new wrapper
			// subscribes, so two wrappers never both receive the controller's events for this
			// state.
			DisposeAction();

			m_action = MakeAction();
			m_action.PlayAction(id, fadeTime);
		}

		/// <summary>
		/// Subclasses override this to supply an ObjectAction with their own event handlers; the
		/// default only plays actions.
		/// </summary>
		protected virtual ObjectAction MakeAction()
		{
			return new ObjectAction(battleData);
		}

		protected virtual bool IsPlayingAction(ACTION_ID id)
		{
			return IsPlayingAction((uint)id);
		}

		protected virtual bool IsPlayingAction(uint id)
		{
			// With no wrapper created yet, nothing counts as playing, so callers that replay an
			// action whenever it is not playing will start it.
			if (m_action == null)
			{
				return false;
			}
			return m_action.IsPlayingAction(id);
		}

		protected virtual bool IsPlayingAction()
		{
			if (m_action == null)
			{
				return false;
			}
			return m_action.IsPlayingAction();
		}

		public virtual bool IsImmobilized()
		{
			return false;
		}

		public virtual bool IsStationary()
		{
			return false;
		}

		protected void SetUpdateFunction(Action updateFunc)
		{
			m_updateState = updateFunc;
		}

		protected void SetFixedUpdateFunction(Action updateFunc)
		{
			m_fixedUpdateState = updateFunc;
		}

		public virtual void requestPresedSkillEnd() { }

		public abstract void onStateEnd();

		/// <summary>
		/// Clearing the delegate is all there is to ending. If this is called inside a step, the
		/// rest of that step still runs, and IsDone becomes true afterwards.
		/// </summary>
		protected virtual void requestEndState()
		{
			m_updateState = null;
		}

		public bool IsDone()
		{
			return this.m_updateState == null;
		}

		public void Update()
		{

			// The order each frame is: the state's step, then the wrapper's onUpdate, then the
			// OnUpdate hook. The last two keep running after the state is done.
			if (null != m_updateState)
			{
				m_updateState();
			}

			if (m_action != null)
			{
				m_action.onUpdate();
			}
			OnUpdate();
		}

		protected virtual void OnUpdate() {}

		public void FixedUpdate()
		{
			if (null != m_fixedUpdateState)
			{
				m_fixedUpdateState();
			}
		}

		/// <summary>
		/// Only mobs whose super armor type is ANY_WAZA get the minor super armor condition. It is
		/// requested locally only when it is not already active, so calling this on every state
		/// start does not activate it again.
		/// </summary>
		protected void UpdateSuperArmorCondition()
		{
			if (battleData.IsMob)
			{
				var mobData = battleData.mobData;
				if (mobData.superArmorType == Solleren.Griffon.Network.SUPER_ARMOR_TYPE.ANY_WAZA)
				{
					ConditionController conditionCtrl = battleData.ConditionCtrl;
					if (!conditionCtrl.IsActive(ConditionAction.ACTION_SUPER_ARMOR_MINOR))
					{
						conditionCtrl.LocalRequestActivate(ConditionAction.ACTION_SUPER_ARMOR_MINOR);
					}
				}
			}
		}

		/// <summary>
		/// Maps a state enum to a new instance. Values not listed, such as ITEM or DOWN, return
		/// null and log a warning. Owner data is set before Setup runs, so Setup can already use
		/// battleData and gameObject. Example: DEAD_BLOWOFF yields a DeadBlowOff tied to the
		/// owner's game object.
		/// </summary>
		public static ObjectStateBase MakeObjectState(BattleData ownerBattleData, OBJECT_STATE state)
		{
			ObjectStateBase retState = null;

			switch (state)
			{
				case OBJECT_STATE.IDLE:			retState = new Idle(); break;
				case OBJECT_STATE.NML_ATK:		retState = new NormalAttack(); break;
				case OBJECT_STATE.SP_ATK:		retState = new SkillAttack(); break;
				case OBJECT_STATE.SP_ATK_REMOTE:retState = new SkillAttackRemote(); break;
				case OBJECT_STATE.MOVE:			retState = new Move(); break;
				case OBJECT_STATE.MOVE_REMOTE:	retState = new MoveRemote(); break;
				case OBJECT_STATE.DAMAGE:		retState = new Damage(); break;
				case OBJECT_STATE.DEAD:			retState = new Dead(); break;
				case OBJECT_STATE.DEAD_BLOWOFF:	retState = new DeadBlowOff(); break;
				case OBJECT_STATE.CHG_ATK:		retState = new Charge(); break;
				case OBJECT_STATE.RESURRECTION:	retState = new Resurrection(); break;
				case OBJECT_STATE.DASH:			retState = new Dash(); break;
				case OBJECT_STATE.FAINT:		retState = new Faint(); break;
				case OBJECT_STATE.STATIONARY:	retState = new Stationary(); break;
				case OBJECT_STATE.KNOCKBACK:	retState = new Knockback(); break;
				case OBJECT_STATE.BLOWOFF:		retState = new BlowOff(); break;
				case OBJECT_STATE.CLUTCHED:		retState = new Clutched(); break;
				case OBJECT_STATE.RAPID:		retState = new Rapid(); break;
				case OBJECT_STATE.RAPID_REMOTE:	retState = new RapidRemote(); break;
				case OBJECT_STATE.ADVENT:		retState = new Advent(); break;
				case OBJECT_STATE.RUNDOWN:		retState = new RunDownMove(); break;
				case OBJECT_STATE.FEAR:			retState = new Fear(); break;
				case OBJECT_STATE.SWALLOWED:	retState = new Swallowed(); break;
				case OBJECT_STATE.REACTION:		retState = new Reaction(); break;
				case OBJECT_STATE.STONE:		retState = new Stone(); break;
				case OBJECT_STATE.IMMOBILIZED:	retState = new Immobilized(); break;
				case OBJECT_STATE.DRAMA_EMOTION: retState = new DramaEmotion(); break;
			}

			if (retState == null)
			{
				Logger.Warning("MakeObjectState() unknown state : " + state.ToString());
			}
			else
			{
				retState.gameObject = ownerBattleData.gameObject;
				retState.battleData = ownerBattleData;
				retState.Setup();
			}

			return retState;
		}

		/// <summary>
		/// Get Object State priority.
		/// The smaller number is higher priority.
		/// </summary>
		/// <param name="id">state.</param>
		public static int GetObjectStatePriority(OBJECT_STATE id)
		{
			// Groups states into bands taken from OBJECT_STATE_PRIORITY. Any enum value without a
			// band returns -1. ITEM and DOWN have bands here even though MakeObjectState cannot
			// create them.
			switch (id)
			{
				case OBJECT_STATE.NONE:
					return (int)OBJECT_STATE_PRIORITY.NONE;
				case OBJECT_STATE.IDLE:
				case OBJECT_STATE.MOVE:
				case OBJECT_STATE.MOVE_REMOTE:
				case OBJECT_STATE.DASH:
				case OBJECT_STATE.RAPID:
				case OBJECT_STATE.RAPID_REMOTE:
					return (int)OBJECT_STATE_PRIORITY.TRIVIALITY;
				case OBJECT_STATE.ITEM:
				case OBJECT_STATE.CHG_ATK:
				case OBJECT_STATE.NML_ATK:
					return (int)OBJECT_STATE_PRIORITY.NORMAL;
				case OBJECT_STATE.SP_ATK:
				case OBJECT_STATE.SP_ATK_REMOTE:
				case OBJECT_STATE.RUNDOWN:
					return (int)OBJECT_STATE_PRIORITY.SPECIAL;
				case OBJECT_STATE.FEAR:
					return (int)OBJECT_STATE_PRIORITY.FEAR;
				case OBJECT_STATE.DAMAGE:
					return (int)OBJECT_STATE_PRIORITY.LOW_DAMAGE;
				case OBJECT_STATE.DOWN:
				case OBJECT_STATE.FAINT:
				case OBJECT_STATE.STATIONARY:
				case OBJECT_STATE.CLUTCHED:
				case OBJECT_STATE.SWALLOWED:
					return (int)OBJECT_STATE_PRIORITY.EXTREMELY_LOW;
				case OBJECT_STATE.KNOCKBACK:
				case OBJECT_STATE.REACTION:
					return (int)OBJECT_STATE_PRIORITY.LOW_BASE_REACTION;
				case OBJECT_STATE.IMMOBILIZED:
					return (int)OBJECT_STATE_PRIORITY.LOW_BASE_IMMOBILIZE;
				case OBJECT_STATE.BLOWOFF:
					return (int)OBJECT_STATE_PRIORITY.HIGH_LOW_DAMAGE;
				case OBJECT_STATE.DEAD:
				case OBJECT_STATE.DEAD_BLOWOFF:
				case OBJECT_STATE.ADVENT:
				case OBJECT_STATE.STONE:
					return (int)OBJECT_STATE_PRIORITY.HIGH_BASE;
				case OBJECT_STATE.RESURRECTION:
				case OBJECT_STATE.DRAMA_EMOTION:
					return (int)OBJECT_STATE_PRIORITY.HIGH_DAMAGE;
				default:
					return -1;
			}
		}
	}
}
