/*
 * A movement state for the run-down. Restart stores the skill and sets standard move mode. The
 * first update builds a RunDownAction from the first skill action and then idles, and each update
 * after that forwards to the action until the state ends.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;

	using Griffon;

	public class RunDownMove : Move
	{	
		public RunDownMove()
		{
		}

		public override OBJECT_STATE StateType
		{
			get { return OBJECT_STATE.RUNDOWN; }
		}

		public override void Restart( ObjectStateExtend extend )
		{
			useSkillData = extend.GetSkill();

			// Creating the action is deferred to the first update through InitRunDown.
			this.SetUpdateFunction( InitRunDown );

			battleData.MoveCtrl.RequestManualMoveMode( MoveController.MoveMode.Standerd );
		}

		/// <summary>
		/// InitRunDown may not have created the action; if the first skill action was null, runDownAction is still
		/// null at this point.
		/// </summary>
		public override void onStateEnd()
		{
			requestEndState();

			// 移動の停止
			battleData.MoveCtrl.RequestStopMove();

			if( runDownAction != null )
			{
				runDownAction.Dispose();
			}
			runDownAction = null;
		}

		public void InitRunDown()
		{
			// Needs at least one skill action, because indexing an empty list throws.
			GriffonData.SKILL_ACTION_DATA skillActionData = useSkillData.skillActions[ 0 ];

			if( skillActionData != null )
			{
				runDownAction = new RunDownAction ( useSkillData , skillActionData , battleData );
				runDownAction.FireSkillAction();

				Init();

				// If the first entry was null, the update function stays InitRunDown.
				this.SetUpdateFunction( Waiting );
			}
		}

		public void Waiting(){}

		protected override void OnUpdate()
		{
			if( runDownAction != null )
			{
				runDownAction.onUpdate();
			}
		}
		
		private GriffonData.SKILL_DATA useSkillData;

		private RunDownAction runDownAction;
	}
}
