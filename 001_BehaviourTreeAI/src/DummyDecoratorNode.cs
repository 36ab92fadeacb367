/*
 * Decorator whose condition flag starts true and is never changed. CanExecute therefore always
 * passes and every tick goes straight to the wrapped node, so the FAILURE branch of DecoratorNode
 * is never taken through it.
 */
namespace BehaviourTreeAI
{
    /// <summary>ダミーのデコレータノード</summary>
	public	class	DummyDecoratorNode : DecoratorNode
    {
		#region Constructor, Destructor
		/////////////////////////////////////////////////
		// [Constructor] ダミーデコレータノードをラップするコンストラクタ
		/// <summary>ダミーデコレータノードをラップするコンストラクタ</summary>
		/// <param name="executeNode">デコレータノードをラップするノード</param>
		/////////////////////////////////////////////////
		public DummyDecoratorNode( BaseNode executeNode ) : base( executeNode )
		{
		}
		#endregion

		#region Method
		/////////////////////////////////////////////////
		// [Method] 固有の条件でノードを実行できるかどうかをチェックする
		/// <summary>固有の条件でノードを実行できるかどうかをチェックする</summary>
		/// <returns>true:実行できるfalse:できない</returns>
		/////////////////////////////////////////////////
		protected override bool	CanExecute()
		{
			return m_enabled;
		}
		#endregion

		#region Member
		private bool	m_enabled = true;
		#endregion
    }
}
