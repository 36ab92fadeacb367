/*
 * Base for nodes that wrap exactly one child. Leaf numbering and running-leaf marking pass
 * straight through to the wrapped node, so the wrapper never takes an ID and SetRunningNode does
 * not touch its own last status. Init re-initialises both nodes. Reset does nothing while this
 * node is RUNNING and a full Init otherwise.
 */
namespace BehaviourTreeAI
{
	/// <summary>内部ノードを一つだけ持つノード</summary>
    public abstract class SingleInternalNode : BaseNode
    {
        #region Constructor
		/////////////////////////////////////////////////
		// [Constructor] 実行ノードをラップするコンストラクタ
		/// <summary>実行ノードをラップするコンストラクタ</summary>
		/// <param name="executeNode">ラップする実行ノード</param>
		/////////////////////////////////////////////////
		public SingleInternalNode( BaseNode executeNode )
		{
			m_executeNode = executeNode;
		}
        #endregion

		#region Internal Method
		/////////////////////////////////////////////////
		// [Method] 有効なアクションノードを実行ノードにセットする
		/// <summary>有効なアクションノードを実行ノードにセットする</summary>
		/// <param name="nodeID">次回の遷移先となる有効なノードID</param>
		/////////////////////////////////////////////////
		internal sealed override void	SetRunningNode( uint nodeID )
		{
			m_executeNode.SetRunningNode( nodeID );
		}


		/////////////////////////////////////////////////
		// [Method] 初期IDから実行ノードまで際帰的にIDを割り当てる
		/// <summary>初期IDから実行ノードまで際帰的にIDを割り当てる</summary>
		/// <param name="startID">IDの探索開始位置</param>
		/// <returns>IDの探索終了位置</returns>
		/////////////////////////////////////////////////
		public sealed override uint	InitializeID( uint startID )
		{
			// Being sealed, this pass-through holds for every subclass; the return value is the
			// next free ID after the wrapped subtree.
			return m_executeNode.InitializeID( startID );
		}
		#endregion

		#region Method
		/////////////////////////////////////////////////
		// [Method] 前処理を行う
		/// <summary>前処理を行う</summary>
		/////////////////////////////////////////////////
		public override void	Init()
        {
			base.Init();
        	m_executeNode.Init();
        }


		/////////////////////////////////////////////////
		// [Method] 内部ノードのリセットを行う
		/// <summary>内部ノードのリセットを行う</summary>
		/////////////////////////////////////////////////
		public override void	Reset()
		{
			if( BehaviourTreeStatus.RUNNING != m_lastStatus )
			{
				// Unlike BaseNode.Reset, this goes through the virtual Init, so a subclass such as
				// LoopNode also clears its own counter. A RUNNING wrapper leaves its whole subtree
				// untouched.
				Init();
			}
		}
        #endregion

        #region Get
        /////////////////////////////////////////////////
        // [Method] 実行ノードを取得する
        /// <summary>実行ノードを取得する</summary>
        /// <returns>実行ノード</returns>
        /////////////////////////////////////////////////
        public BaseNode	GetExecutionNode()
        {
			return m_executeNode;
        }
        #endregion

        #region Member
        /// <summary>実行ノード</summary>
        private BaseNode	m_executeNode = null;
        #endregion
    }
}
