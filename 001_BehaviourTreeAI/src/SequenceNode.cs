/*
 * Sequence that moves through its children one per tick, keeping the current child in
 * m_traverseNodeIndex. A success that is not the last reports RUNNING, a failure restarts from
 * child 0, and finishing the last child reports SUCCESS and resets the index. Reset and
 * SetRunningNode keep or restore that index, so a resumed tree carries on from the running child.
 */
using UnityEngine;


namespace BehaviourTreeAI
{
	/// <summary>シーケンスノード</summary>
	public class SequenceNode : CompositeNode
	{
		#region Constructor, Destructor
		/////////////////////////////////////////////////
		// [Constructor] 登録できる子ノードの数を指定するコンストラクタ
		/// <summary>登録できる子ノードの数を指定するコンストラクタ</summary>
		/// <param name="numChildNodes">登録する子ノードの数</param>
		/////////////////////////////////////////////////
		public SequenceNode( uint numChildNodes ) : base( numChildNodes )
		{
		}
		#endregion

		#region Method
		/////////////////////////////////////////////////
		// [Method] 行動木を更新する
		/// <summary>行動木を更新する</summary>
		/// <returns>更新結果</returns>
		/////////////////////////////////////////////////
		public override BehaviourTreeResult	UpdateBehaviour()
		{
			// With no children the if below is skipped, and the sequence reports SUCCESS at once.
			uint	numChildNodes = GetNumChildNodes();

			// 最終インデックスの子ノードまでに達していない
			if( m_traverseNodeIndex < numChildNodes )
			{
				// 子ノードを取得
				BaseNode	node = GetChildNode( m_traverseNodeIndex );

				// リザルトを取得し
				BehaviourTreeResult	result = node.UpdateBehaviour();

				// ラストステータス更新
				m_lastStatus = result.Status;

				// 状態に応じた処理
				switch( m_lastStatus )
				{
				// 失敗したら
				case BehaviourTreeStatus.FAILURE:
					m_traverseNodeIndex = 0;
					// The failing child's result, including its leaf ID, is passed up unchanged.
					return result;

				// 成功したら
				case BehaviourTreeStatus.SUCCESS:
					++m_traverseNodeIndex;
					// 最終インデックスの子ノードまで達していなければ実行中ステータスを維持する
					if( m_traverseNodeIndex < numChildNodes )
					{
						// Example with 3 children: tick 1 finishes child 0 and reports RUNNING
						// with its leaf ID, tick 2 does the same for child 1, and tick 3 finishes
						// child 2 and falls through to SUCCESS below.
						m_lastStatus = BehaviourTreeStatus.RUNNING;
						return new BehaviourTreeResult( m_lastStatus, result.RunningActionNodeID );
					}
					// The last child's success leaves the switch for the completion code, and a
					// READY child result, which has no case, reaches it too.
					break;

				// 実行中ならばそのまま返却
				case BehaviourTreeStatus.RUNNING:
					return result;
				}
			}

			// 成功
			m_traverseNodeIndex = 0;
			m_lastStatus = BehaviourTreeStatus.SUCCESS;
			// Debug info is written only here, on completion, after the index has gone back to 0.
			UpdateDebugInfo();
			return new BehaviourTreeResult( m_lastStatus, INVALID_NODE_ID );
		}


		/////////////////////////////////////////////////
		// [Method] 前処理を行う
		/// <summary>前処理を行う</summary>
		/////////////////////////////////////////////////
		public override void	Init()
		{
			base.Init();
			m_traverseNodeIndex = 0;
		}


		/////////////////////////////////////////////////
		// [Method] シーケンスノードのリセットを行う
		/// <summary>シーケンスノードのリセットを行う</summary>
		/////////////////////////////////////////////////
		public override void	Reset()
		{
			// When not running, the whole subtree is reset through CompositeNode.Reset. When
			// running, only the current child is spared and this node keeps its RUNNING status.
			if( BehaviourTreeStatus.RUNNING != m_lastStatus )
			{
				m_traverseNodeIndex = 0;
				base.Reset();
			}
			else
			{
				uint	numChildNodes = GetNumChildNodes();
				for( uint i = 0; i < numChildNodes; ++i  )
				{
					// 自分の探索インデックスでなければリセットを行う
					if( i != m_traverseNodeIndex )
					{
						GetChildNode( i ).Reset();
					}
				}
			}
		}
		#endregion

		#region Internal Method
		/////////////////////////////////////////////////
		// [Method] 現在探索しているノードインデックスを更新する
		/// <summary>現在探索しているノードインデックスを更新する</summary>
		/// <param name="nodeID">実行中のノードID</param>
		/////////////////////////////////////////////////
		internal override void	SetRunningNode( uint nodeID )
		{
			m_traverseNodeIndex = SetAndGetRunningNode( nodeID );
		}
		#endregion

		#region Protected Method
		/////////////////////////////////////////////////
		// [Method] シーケンスノードのデバッグ情報を設定する
		/// <summary>シーケンスノードのデバッグ情報を設定する</summary>
		/////////////////////////////////////////////////
		protected override void	SetDebugInfo()
		{
			m_debugInfo[0] = string.Format( "Traverse Node: {0}", m_traverseNodeIndex );
		}
		#endregion

		#region Member
		// 現在指定しているノードインデックス
		uint	m_traverseNodeIndex = 0;
		#endregion
	}
}
