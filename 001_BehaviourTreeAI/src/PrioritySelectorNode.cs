/*
 * Selector that restarts from child 0 on every tick and returns the first child result that is not
 * FAILURE. Children after the one that answered are re-initialised, so a lower-priority branch
 * that was running loses its progress whenever a higher one succeeds or runs.
 */
namespace BehaviourTreeAI
{
	/// <summary>優先度のセレクタノード</summary>
	public class PrioritySelectorNode : CompositeNode
    {
		#region Constructor, Destructor
		/////////////////////////////////////////////////
		// [Constructor] 子ノードを持つ優先度コンストラクタ
		/// <summary>子ノードを持つ優先度コンストラクタ</summary>
		/// <param name="numChildNodes">登録する子ノードの数</param>
		/////////////////////////////////////////////////
		public	PrioritySelectorNode( uint numChildNodes ) : base( numChildNodes )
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
			uint	numChildNodes = GetNumChildNodes();
			for( uint i = 0; i < numChildNodes; ++i )
			{
				BaseNode node = GetChildNode( i );
				BehaviourTreeResult	result = node.UpdateBehaviour();
				m_lastStatus = result.Status;

				// 状態に応じて処理を分ける
				switch( m_lastStatus )
				{
				// 失敗したので次の子ノードへ
				case BehaviourTreeStatus.FAILURE:
					// A READY result matches no case either, so it also moves on to the next
					// child. If no child stops the loop, the last status is set to FAILURE below.
					continue;

				// 成功したのでそのまま終了
				case BehaviourTreeStatus.SUCCESS:
					// SUCCESS drops the leaf ID, while the RUNNING case below passes the child's
					// result up so the running leaf can be found again.
					InitChildNodes( i + 1 );
					return new BehaviourTreeResult( BehaviourTreeStatus.SUCCESS, INVALID_NODE_ID );

				// 実行中なのでそのまま返却
				case BehaviourTreeStatus.RUNNING:
					// For children returning FAILURE, RUNNING, SUCCESS, the tick stops at index 1
					// and only index 2 is re-initialised; index 0 is left as it is.
					InitChildNodes( i + 1 );
					return result;
				}
			}

			// 全ての子ノードが失敗
			m_lastStatus = BehaviourTreeStatus.FAILURE;
			return new BehaviourTreeResult( m_lastStatus, INVALID_NODE_ID );
		}
		#endregion

		#region Private Method
		/////////////////////////////////////////////////
		// [Method] 指定インデックスから最後の子ノードまで初期化する
		/// <summary>指定インデックスから最後の子ノードまで初期化する</summary>
		/// <param name="startIndex">開始のインデックス</param>
		/////////////////////////////////////////////////
		private void	InitChildNodes( uint startIndex )
		{
			for( uint i = GetNumChildNodes(), j = startIndex; j < i; ++j )
			{
				GetChildNode( j ).Init();
			}
		}
		#endregion
	}
}
