/*
 * Defines the contract every tree node follows: UpdateBehaviour ticks the node and returns a
 * status plus the ID of the running leaf, InitializeID numbers the leaves, and SetRunningNode
 * marks the leaf with a given ID as RUNNING. Each node keeps its latest status in m_lastStatus,
 * which Reset, Init and the subclasses read and write. Reset keeps a RUNNING status so an
 * unfinished branch survives, while Init always returns the node to READY. ResetAndUpdateBehaviour
 * runs Reset before one tick.
 */
namespace BehaviourTreeAI
{
    /// <summary>全ノード共通の機能を保持する抽象クラス</summary>
	public abstract class BaseNode
	{
		/// <summary>
		/// Sentinel meaning "no running leaf". Results from finished branches carry it, and
		/// CheckAndSetRunningNode skips it.
		/// </summary>
		public const uint	INVALID_NODE_ID = uint.MaxValue;
		/// <summary>
		/// Size of m_debugInfo; the subclasses here write only slot 0.
		/// </summary>
		public const uint	NUM_DEBUG_INFO = 5;

		#region Constructor, Destructor
		/////////////////////////////////////////////////
		// [Constructor] デフォルトコンストラクタ
		/// <summary>デフォルトコンストラクタ</summary>
		/////////////////////////////////////////////////
		protected	BaseNode()
		{
			m_lastStatus = BehaviourTreeStatus.READY;
		}
		#endregion

		#region Methoed
		/////////////////////////////////////////////////
		// [Method] 行動木を更新する
		/// <summary>行動木を更新する</summary>
		/// <returns>更新結果</returns>
		/////////////////////////////////////////////////
		public abstract BehaviourTreeResult		UpdateBehaviour();


		/////////////////////////////////////////////////
		// [Method] ノードの探索スタートIDを基にID割り当て
		/// <summary>ノードの探索スタートIDを基にID割り当て</summary>
		/// <param name="startID">IDの探索開始位置</param>
		/// <returns>IDの探索終了位置</returns>
		/////////////////////////////////////////////////
		public abstract uint	InitializeID( uint startID = 0 );


		/////////////////////////////////////////////////
		// [Method] 遷移先の実行中ノードにラストステータスを実行中で維持する
		/// <summary>遷移先の実行中ノードにラストステータスを実行中で維持する</summary>
		/// <param name="runningNodeID">最新で実行中のノードID</param>
		/////////////////////////////////////////////////
		internal abstract void	SetRunningNode( uint runningNodeID );


		/////////////////////////////////////////////////
		// [Method] ラストステータスをリセットする
		/// <summary>ラストステータスをリセットする</summary>
		/////////////////////////////////////////////////
		public virtual void		Reset()
		{
			// A RUNNING node keeps its status so the next tick resumes it; SUCCESS, FAILURE and
			// READY all go back to READY.
			if( BehaviourTreeStatus.RUNNING != this.m_lastStatus )
			{
				this.m_lastStatus = BehaviourTreeStatus.READY;
			}
		}


		/////////////////////////////////////////////////
		// [Method] ラストステータスの初期化を行う
		/// <summary>ラストステータスの初期化を行う</summary>
		/////////////////////////////////////////////////
		public virtual void		Init()
		{
			this.m_lastStatus = BehaviourTreeStatus.READY;
		}


		/////////////////////////////////////////////////
		// [Method] Reset→UpdateBehaviourの順で処理を行う
		/// <summary>Reset→UpdateBehaviourの順で処理を行う</summary>
		/// <returns>行動木を更新した結果</returns>
		/////////////////////////////////////////////////
		public BehaviourTreeResult	ResetAndUpdateBehaviour()
		{
			// Reset comes first, so finished statuses are cleared while running branches are kept
			// before the tick.
			Reset();
			return UpdateBehaviour();
		}


		/////////////////////////////////////////////////
		// [Method] 有効なアクションノードをチェックしてセットする
		/// <summary>有効なアクションノードをチェックしてセットする</summary>
		/// <param name="runningNodeID">ノードID</param>
		/////////////////////////////////////////////////
		public void		CheckAndSetRunningNode( uint runningNodeID )
		{
			// 有効なランニングノードかどうか
			if( INVALID_NODE_ID != runningNodeID )
			{
				// The sentinel means there is no leaf to restore, so in that case the tree's
				// statuses are left as they are.
				SetRunningNode( runningNodeID );
			}
		}
		#endregion

		#region Get
		/////////////////////////////////////////////////
		// [Get] ラストステータスを取得する
		/// <summary>ラストステータスを取得する</summary>
		/// <returns>ラストステータス</returns>
		/////////////////////////////////////////////////
		public BehaviourTreeStatus	GetLastStatus()
		{
			return m_lastStatus;
		}
		#endregion

		#region Protected Method
		/////////////////////////////////////////////////
		// [Method] ノードデバッグ情報を更新する
		/// <summary>ノードデバッグ情報を更新する</summary>
		/////////////////////////////////////////////////
		protected void		UpdateDebugInfo()
		{
			// Single entry point for subclasses. The virtual SetDebugInfo it calls is empty here,
			// so only overriding nodes record anything.
			SetDebugInfo();
		}


		/////////////////////////////////////////////////
		// [Method] ノードデバッグ情報を更新する
		/// <summary>ノードデバッグ情報を更新する</summary>
		/////////////////////////////////////////////////
		protected virtual void	SetDebugInfo()
		{
		}
		#endregion

		#region Member

		/// <summary>ノードのラストステータス</summary>
		protected BehaviourTreeStatus	m_lastStatus = BehaviourTreeStatus.READY;

		/// <summary>ノードのデバッグ情報を表す配列。</summary>
		protected string[]	m_debugInfo = new string[ NUM_DEBUG_INFO ];
		#endregion
    }
}
