/*
 * Leaf node of the tree: a subclass supplies UpdateActionNodeBehaviour, and the sealed
 * UpdateBehaviour packs that status with this leaf's own ID into a BehaviourTreeResult, so parents
 * can tell which leaf is running. InitializeID gives the leaf the next number in a depth-first
 * count. SetRunningNode later compares a given ID with that number to put one leaf back into
 * RUNNING and every other visited leaf into READY.
 */
namespace BehaviourTreeAI
{
	/// <summary>アクションノードを表すサブクラス</summary>
	public abstract class ActionNode : BaseNode
	{
		#region Constructor, Destructor
		/////////////////////////////////////////////////
		// [Constructor] デフォルトコンストラクタ
		/// <summary>デフォルトコンストラクタ</summary>
		/////////////////////////////////////////////////
		protected ActionNode()
		{
		}
		#endregion

		#region Method
		/////////////////////////////////////////////////
		// [Method] 一意のノードIDを割り当てる
		/// <summary>一意のノードIDを割り当てる</summary>
		/// <param name="startID">探索開始時のID</param>
		/// <returns>探索終了後のID</returns>
		/////////////////////////////////////////////////
		public override uint	InitializeID( uint startID )
		{
			// Only leaves use up IDs. For example, a leaf reached with startID 4 keeps 4 and
			// returns 5 for the next leaf.
			this.m_nodeID = startID;
			return startID + 1;
		}
		#endregion

		#region Protected Method
		/////////////////////////////////////////////////
		// [Method] アクションノード内の普遍的な処理
		/// <summary>アクションノード内の普遍的な処理</summary>
		/// <returns>アクションノードの結果</returns>
		/////////////////////////////////////////////////
		protected abstract BehaviourTreeStatus	UpdateActionNodeBehaviour();
		#endregion

		#region Internal Method
		/////////////////////////////////////////////////
		// [Method] 行動木を更新する
		/// <summary>行動木を更新する</summary>
		/// <returns>更新結果</returns>
		/////////////////////////////////////////////////
		public sealed override BehaviourTreeResult	UpdateBehaviour()
		{
			// The leaf ID goes out whatever the status; some composites replace it with
			// INVALID_NODE_ID, for example PrioritySelectorNode on SUCCESS.
			BehaviourTreeResult result = new BehaviourTreeResult( UpdateActionNodeBehaviour(), this.m_nodeID );
			// ラストステータスを更新
			this.m_lastStatus = result.Status;
			// アクションノードデバッグ情報を更新
			UpdateDebugInfo();
			return result;
		}


		/////////////////////////////////////////////////
		// [Method] 有効なアクションノードをセットする
		/// <summary>有効なアクションノードをセットする</summary>
		/// <param name="nodeID">ノードID</param>
		/////////////////////////////////////////////////
		internal override void	SetRunningNode( uint nodeID )
		{
			// 同じIDの値ならば実行中のノードとしてセット
			if( nodeID == this.m_nodeID )
			{
				// A match restores this leaf as running, and a mismatch sets it READY. This lets
				// SetAndGetRunningNode in a parent stop at the branch that holds the match.
				this.m_lastStatus = BehaviourTreeStatus.RUNNING;
			}
			// 違うならば
			else
			{
				this.m_lastStatus = BehaviourTreeStatus.READY;
			}
		}
		#endregion

		#region Member
		/// <summary>ノードID</summary>
		private uint	m_nodeID = INVALID_NODE_ID;
		#endregion
	}
}
