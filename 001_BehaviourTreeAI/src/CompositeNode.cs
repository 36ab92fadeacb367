/*
 * Base for nodes with a fixed number of child slots. Init, Reset and InitializeID walk every child
 * in index order, so each slot must hold a node before they run. SetAndGetRunningNode rebuilds the
 * running path once a leaf ID is known. It passes the ID to the children in order and stops at the
 * first child whose last status comes back RUNNING, returning that child's index so subclasses can
 * resume there.
 */
namespace BehaviourTreeAI
{
	/// <summary>複数の子ノードを持つノード</summary>
	public abstract class CompositeNode : BaseNode
    {
        #region Constructor, Destructor
        /////////////////////////////////////////////////
        // [Constructor] 複数の子ノードを持つコンストラクタ
        /// <summary>複数の子ノードを持つコンストラクタ</summary>
        /////////////////////////////////////////////////
        public	CompositeNode( uint numChildNodes )
        {
    		// The count is fixed here. Slots start null and are filled with SetChildNode, and an
    		// index at or beyond the count throws IndexOutOfRangeException.
    		m_childNodes = new BaseNode[ numChildNodes ];
        }
        #endregion

		#region Method
        /////////////////////////////////////////////////
        // [Method] 子ノードにノードを登録する
        /// <summary>子ノードにノードを登録する</summary>
        /// <param name="index">登録する場所を指すインデックス</param>
        /// <param name="node">ノード</param>
        /////////////////////////////////////////////////
        public void		SetChildNode( uint index, BaseNode node )
		{
			m_childNodes[ index ] = node;
		}


        /////////////////////////////////////////////////
        // [Method] 前処理を行う
        /// <summary>前処理を行う</summary>
        /////////////////////////////////////////////////
        public override void	Init()
        {
			base.Init();
			// Init is unconditional all the way down, so RUNNING statuses in the subtree are
			// cleared as well.
			for( uint i = 0; i < GetNumChildNodes(); ++i )
			{
				m_childNodes[i].Init();
			}
        }


		/////////////////////////////////////////////////
		// [Method] 複数の子ノードを持つ型のリセットを行う
		/// <summary>複数の子ノードを持つ型のリセットを行う</summary>
		/////////////////////////////////////////////////
		public override void	Reset()
		{
			// BaseNode.Reset keeps this node's RUNNING status, but every child is still reset, and
			// each child applies its own rule for keeping a running state.
			base.Reset();
			for( uint i = 0; i < GetNumChildNodes(); ++i  )
			{
				m_childNodes[i].Reset();
			}
		}


        /////////////////////////////////////////////////
        // [Method] 持っている子ノードの数を取得する
        /// <summary>持っている子ノードの数を取得する</summary>
        /// <returns>子ノードの数</returns>
        /////////////////////////////////////////////////
        public uint		GetNumChildNodes()
        {
			return (uint)m_childNodes.Length;
        }
        #endregion

		#region Internal Method
		/////////////////////////////////////////////////
		// [Method] 有効なアクションノードを子ノードにセットする
		/// <summary>有効なアクションノードを子ノードにセットする</summary>
		/// <param name="nodeID">次回の遷移先となる有効なノードID</param>
		/////////////////////////////////////////////////
		internal override void	SetRunningNode( uint nodeID )
		{
			SetAndGetRunningNode( nodeID );
		}


		/////////////////////////////////////////////////
		// [Method] 初期IDから子ノードまで際帰的にIDを割り当てる
		/// <summary>初期IDから子ノードまで際帰的にIDを割り当てる</summary>
		/// <param name="startID">IDの探索開始位置</param>
		/// <returns>IDの探索終了位置</returns>
		/////////////////////////////////////////////////
		public override uint	InitializeID( uint startID )
		{
			// The composite takes no ID itself; leaves are numbered depth-first, left to right.
			// For example, children holding 2 and 3 leaves with startID 0 number 0-1 and 2-4 and
			// return 5.
			uint	id = startID;

			uint	numChildNodes = GetNumChildNodes();
			for( uint i = 0 ; i < numChildNodes; i++ )
			{
				id = GetChildNode( i ).InitializeID( id );
			}

			return id;
		}
		#endregion

		#region Protected Method
		/////////////////////////////////////////////////
		// [Method] 子ノードに順番に行動を伝播させる
		/// <summary>子ノードに順番に行動を伝播させる</summary>
		/// <param name="nodeID">子ノードに伝播させるノードID</param>
		/// <returns>実行中にしたノードのインデックス」</returns>
		/////////////////////////////////////////////////
		protected uint SetAndGetRunningNode( uint nodeID )
		{
			// ラストステータスを整備
			m_lastStatus = BehaviourTreeStatus.READY;
			
			// Starting READY lets the loop run until a child reports RUNNING, and that child's
			// index is kept. For example, a matching leaf under child 2 of 4 stops the loop after
			// i = 2, no later child is visited, and 2 is returned.
			uint	lastRunningNodeIndex = 0;
			for( uint i = 0, j = GetNumChildNodes(); i < j && BehaviourTreeStatus.RUNNING != m_lastStatus; ++i )
			{
				BaseNode	node = GetChildNode( i );
				node.SetRunningNode( nodeID );
				m_lastStatus = node.GetLastStatus();

				lastRunningNodeIndex = i;
			}

			// 離脱条件を満たしてなければ整備しておく
			if( BehaviourTreeStatus.RUNNING != m_lastStatus )
			{
				// With no running child the result falls back to index 0, the same index a
				// sequence starts from.
				lastRunningNodeIndex = 0;
			}

			return lastRunningNodeIndex;
		}
		#endregion

		#region Protected Method
		/////////////////////////////////////////////////
		// [Method] 子ノードを取得する
		/// <summary>子ノードを取得する</summary>
		/// <returns>子ノード群</returns>
		/////////////////////////////////////////////////
        public BaseNode	GetChildNode( uint index )
        {
			return m_childNodes[index];
        }
        #endregion

        #region Member
        /// <summary>子ノード群</summary>
        private BaseNode[]	m_childNodes = null;
        #endregion
	}
}
