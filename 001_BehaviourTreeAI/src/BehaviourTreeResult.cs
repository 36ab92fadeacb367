namespace BehaviourTreeAI
{
	/// <summary>行動木の更新結果: ステータスと実行中のアクションノードID</summary>
	public struct BehaviourTreeResult
	{
		/////////////////////////////////////////////////
		// [Constructor] ステータスと実行中のアクションノードIDから作る
		/// <summary>ステータスと実行中のアクションノードIDから作る</summary>
		/// <param name="status">更新結果のステータス</param>
		/// <param name="runningActionNodeID">実行中のアクションノードID</param>
		/////////////////////////////////////////////////
		public BehaviourTreeResult( BehaviourTreeStatus status, uint runningActionNodeID )
		{
			this.Status = status;
			this.RunningActionNodeID = runningActionNodeID;
		}

		/// <summary>更新結果のステータス</summary>
		public BehaviourTreeStatus	Status { get; private set; }

		/// <summary>実行中のアクションノードID (なければ BaseNode.INVALID_NODE_ID)</summary>
		public uint		RunningActionNodeID { get; private set; }
	}
}
