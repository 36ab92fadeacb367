/*
 * Placeholder leaf whose status field is private and never reassigned, so every tick returns
 * SUCCESS.
 */
namespace BehaviourTreeAI
{
    /// <summary>ダミーアクションノードクラス</summary>
    public class DummyActionNode : ActionNode
    {
        #region Constructor, Destructor
        /////////////////////////////////////////////////
        // [Constructor] デフォルトコンストラクタ
        /// <summary>デフォルトコンストラクタ</summary>
        /////////////////////////////////////////////////
        public	DummyActionNode()
        {
        }
        #endregion

        #region Method
        /////////////////////////////////////////////////
        // [Method] 行動木を更新する
        /// <summary>行動木を更新する</summary>
        /// <returns>更新結果</returns>
        /////////////////////////////////////////////////
        protected override BehaviourTreeStatus	UpdateActionNodeBehaviour()
        {
        	// Because the status is always SUCCESS, a sequence of these moves on one leaf per
        	// tick, and a selector stops at the first one.
        	return m_dummyStatus;
        }
        #endregion

        #region Member
        private BehaviourTreeStatus	m_dummyStatus = BehaviourTreeStatus.SUCCESS;
        #endregion
    }
}
