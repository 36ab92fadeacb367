namespace BehaviourTreeAI
{
	/// <summary>行動木の実行結果</summary>
	public enum	BehaviourTreeStatus
	{
		/// <summary>
		/// SUCCESS and FAILURE end a node's attempt; RUNNING resumes it next update.
		/// </summary>
		SUCCESS,	// 成功
		FAILURE,	// 失敗
		RUNNING,	// 実行中
		/// <summary>
		/// READY is the status before any update and after Init.
		/// </summary>
		READY,		// 待機中
	}
}
