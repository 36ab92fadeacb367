/*
 * Repeats a wrapped node until it has succeeded m_reqLoop times, reporting RUNNING between passes.
 * Only Init clears the counter. After the last pass, every tick returns SUCCESS at once until Init
 * runs, either directly or through SingleInternalNode.Reset while the node is not RUNNING.
 */
using UnityEngine;


namespace BehaviourTreeAI
{
	public class LoopNode : SingleInternalNode
	{
		#region Constructor, Destructor
		public LoopNode( BaseNode executeNode, uint reqLoop ) : base( executeNode )
		{
			m_reqLoop = reqLoop;
		}
		#endregion


		#region Method
		/////////////////////////////////////////////////
		// [Method] 行動木を更新する
		/// <summary>行動木を更新する</summary>
		/// <returns>更新結果</returns>
		/////////////////////////////////////////////////
		public sealed override BehaviourTreeResult	UpdateBehaviour()
		{
			// 達していれば成功
			if( !( m_curLoop < m_reqLoop ) )
			{
				// With m_reqLoop 0 this branch is taken on the first tick, so the wrapped node
				// never runs.
				m_lastStatus = BehaviourTreeStatus.SUCCESS;
				return new BehaviourTreeResult( m_lastStatus, INVALID_NODE_ID );
			}
			
			BaseNode	node = GetExecutionNode();
			BehaviourTreeResult	result = node.UpdateBehaviour();
			uint	runningNodeID = result.RunningActionNodeID;
			switch( result.Status )
			{
			case BehaviourTreeStatus.SUCCESS:
				// 加算して指定回数に達していれば成功
				if( ++m_curLoop < m_reqLoop )
				{
					// Example with m_reqLoop 3: passes one and two land here, the child is
					// re-initialised, and RUNNING goes up with whatever leaf ID the child
					// reported; pass three reaches SUCCESS. A READY child matches no case and
					// leaves m_lastStatus unchanged.
					node.Init();
					m_lastStatus = BehaviourTreeStatus.RUNNING;
				}
				else
				{
					m_lastStatus = BehaviourTreeStatus.SUCCESS;
				}
				break;

			case BehaviourTreeStatus.RUNNING:
				m_lastStatus = BehaviourTreeStatus.RUNNING;
				break;

			case BehaviourTreeStatus.FAILURE:
				m_lastStatus = BehaviourTreeStatus.FAILURE;
				runningNodeID = INVALID_NODE_ID;
				break;
			}

			return new BehaviourTreeResult( m_lastStatus, runningNodeID );
		}


		/////////////////////////////////////////////////
		// [Method] 前処理を行う
		/// <summary>前処理を行う</summary>
		/////////////////////////////////////////////////
		public override void	Init()
		{
			base.Init();
			m_curLoop = 0;
		}
		#endregion
		
		#region Member
		private uint	m_reqLoop = 0;
		private uint	m_curLoop = 0;
		#endregion
	}
}
