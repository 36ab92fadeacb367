/*
 * Puts one node behind a condition. When CanExecute passes, a tick goes straight to the wrapped
 * node and its result, including the running leaf ID, is passed up unchanged. When it fails, the
 * wrapped subtree is re-initialised and this node reports FAILURE with no running leaf, so a
 * parent selector moves on.
 */
namespace BehaviourTreeAI
{
    /// <summary>デコレータノード</summary>
    public abstract class DecoratorNode : SingleInternalNode
    {
		#region Constructor, Destructor
		/////////////////////////////////////////////////
		// [Constructor] デコレータノードをラップするコンストラクタ
		/// <summary>デコレータノードをラップするコンストラクタ</summary>
		/// <param name="executeNode">デコレータノードをラップするノード</param>
		/////////////////////////////////////////////////
		public	DecoratorNode( BaseNode executeNode ) : base( executeNode )
		{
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
			BaseNode	executeNode = GetExecutionNode();

			// デコレータ固有の実行のチェック
			if( CanExecute() )
			{
				// リザルトを更新
				BehaviourTreeResult	result = executeNode.UpdateBehaviour();

				// ラストステータス更新
				m_lastStatus = result.Status;

				return result;
			}
			// 実行できなかった
			else
			{
				// Init clears any running state inside the wrapped branch, so that branch starts
				// over once the condition passes again.
				executeNode.Init();
				m_lastStatus = BehaviourTreeStatus.FAILURE;
				UpdateDebugInfo();
				return new BehaviourTreeResult( m_lastStatus, INVALID_NODE_ID );
			}
		}
		#endregion

		#region Method
		/////////////////////////////////////////////////
		// [Method] 固有の条件でノードを実行できるかどうかをチェックする
		/// <summary>固有の条件でノードを実行できるかどうかをチェックする</summary>
		/// <returns>true:実行できるfalse:できない</returns>
		/////////////////////////////////////////////////
		protected abstract bool	CanExecute();
		#endregion
    }
}
