/*
 * Unity test harness that builds one of several fixed trees from DummyActionNode,
 * DummyDecoratorNode, SequenceNode and PrioritySelectorNode and assigns it as RootNode of the
 * BehaviourTreeComponent on the same GameObject. Awake selects TEST00 and builds it. After that,
 * Update compares the public, Inspector-editable m_requestedBehaviourTreeTest with the test last
 * built and rebuilds only when they differ. Every DummyActionNode returns SUCCESS and every
 * DummyDecoratorNode passes, so each tree's behaviour is fixed and can be traced by hand. The
 * harness only swaps the root; it never numbers, initialises or ticks the tree.
 */
using UnityEngine;


namespace BehaviourTreeAI
{
	/// <summary>行動木AIテストコンポーネント</summary>
	[RequireComponent( typeof( BehaviourTreeComponent ) )]
	public class BehaviourTreeTestComponent : MonoBehaviour
	{
		#region Enum 定数
		/// <summary>行動木テスト一覧</summary>
		public enum BEHAVIOUR_TREE_TEST
		{
			/// <summary>
			/// Every value here has a matching case in UpdateBehaviourTreeComponent. A value added
			/// without a case would leave the current root in place while m_curBehaviourTreeTest
			/// still moves to the new value.
			/// </summary>
			TEST00,	// Sequence
			TEST01,	// Sequence
			TEST02,	// Sequence
			TEST10,	// Priority
			TEST11,	// Priority
			TEST12,	// Priority
			TEST13,	// Priority
			TEST14,	// Priority
			TEST15,	// Priority
			TEST20,	// Var
			TEST21,	// Var
			TEST_NPC_TUTORIAL,	// チュートリアルNPC戦闘行動
			TEST_AUTO_BATTLE,	// オートバトル戦闘行動
		}
		#endregion

		#region Const 定数
		private const uint	MAX_TEST = 7;
		#endregion

		#region Member
		/// <summary>行動木テスト指定変数</summary>
		public BEHAVIOUR_TREE_TEST	m_requestedBehaviourTreeTest;

		/// <summary>行動木テストコンポーネント</summary>
		private	BehaviourTreeComponent	m_btComponent = null;

		/// <summary>現在行っている行動木テスト</summary>
		private BEHAVIOUR_TREE_TEST	m_curBehaviourTreeTest;
		#endregion

		#region MonoBehaviour イベントメソッド
		/////////////////////////////////////////////////
		// [Method] GameObjectがインスタンス化したとき
		/// <summary>GameObjectがインスタンス化したとき</summary>
		/////////////////////////////////////////////////
		private void Awake()
		{
			// 開始前の行動木コンポーネントを用意しておく
			m_btComponent = ( gameObject.GetComponent<BehaviourTreeComponent>() ) as BehaviourTreeComponent;
			// This overwrites any value set in the Inspector before Awake, so play always starts
			// with TEST00. m_btComponent is used right away; RequireComponent makes Unity add
			// BehaviourTreeComponent alongside this component.
			m_requestedBehaviourTreeTest = BEHAVIOUR_TREE_TEST.TEST00;	// 適当なテストを指定しておく
			UpdateBehaviourTreeComponent();
		}


		/////////////////////////////////////////////////
		// [Method] 毎フレーム呼ばれる
		/// <summary>毎フレーム呼ばれる</summary>
		/////////////////////////////////////////////////
		private void Update()
		{
			// テストが変更されたら行動木を変える
			if( m_requestedBehaviourTreeTest != m_curBehaviourTreeTest )
			{
				// A rebuild creates a brand-new tree, so any progress held in the old nodes, such
				// as sequence indices and running statuses, is discarded.
				UpdateBehaviourTreeComponent();
			}
		}
		#endregion

		#region メソッド
		/////////////////////////////////////////////////
		// [Method] テスト用に設定する行動木のコンポーネントを更新する
		/// <summary>テスト用に設定する行動木のコンポーネントを更新する</summary>
		/////////////////////////////////////////////////
		void	UpdateBehaviourTreeComponent()
		{
			// Picks the builder for the requested test. The previous root is simply replaced and
			// no longer referenced by the component.
			switch( m_requestedBehaviourTreeTest )
			{
			case BEHAVIOUR_TREE_TEST.TEST00:
				m_btComponent.RootNode = Test00();
				break;

			case BEHAVIOUR_TREE_TEST.TEST01:
				m_btComponent.RootNode = Test01();
				break;

			case BEHAVIOUR_TREE_TEST.TEST02:
				m_btComponent.RootNode = Test02();
				break;

			case BEHAVIOUR_TREE_TEST.TEST10:
				m_btComponent.RootNode = Test10();
				break;

			case BEHAVIOUR_TREE_TEST.TEST11:
				m_btComponent.RootNode = Test11();
				break;

			case BEHAVIOUR_TREE_TEST.TEST12:
				m_btComponent.RootNode = Test12();
				break;

			case BEHAVIOUR_TREE_TEST.TEST13:
				m_btComponent.RootNode = Test13();
				break;

			case BEHAVIOUR_TREE_TEST.TEST14:
				m_btComponent.RootNode = Test14();
				break;

			case BEHAVIOUR_TREE_TEST.TEST15:
				m_btComponent.RootNode = Test15();
				break;

			case BEHAVIOUR_TREE_TEST.TEST20:
				m_btComponent.RootNode = Test20();
				break;

			case BEHAVIOUR_TREE_TEST.TEST21:
				m_btComponent.RootNode = Test21();
				break;

			case BEHAVIOUR_TREE_TEST.TEST_NPC_TUTORIAL:
				m_btComponent.RootNode = TestNPCTutorial();
				break;

			case BEHAVIOUR_TREE_TEST.TEST_AUTO_BATTLE:
				m_btComponent.RootNode = TestAutoBattle();
				break;
			}
			// 現在のテストを更新
			m_curBehaviourTreeTest = m_requestedBehaviourTreeTest;
		}


		/////////////////////////////////////////////////
		// [Method] シーケンスノードをラップしたテスト行動
		/// <summary>シーケンスノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		BaseNode	Test00()
		{
			// シーケンスノード
			SequenceNode	sqNode = CreateSequenceNode( 2 );

			// Sequence of two always-succeeding leaves. Ticked repeatedly, it alternates RUNNING
			// (after leaf 0) and SUCCESS (after leaf 1).
			return sqNode;
		}


		/////////////////////////////////////////////////
		// [Method] シーケンスノードをラップしたテスト行動
		/// <summary>シーケンスノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test01()
		{
			// シーケンスノード
			SequenceNode	sqNode = CreateSequenceNode( 3 );

			// Three leaves give RUNNING, RUNNING, SUCCESS, and then the cycle repeats because the
			// sequence resets its index on completion.
			return sqNode;
		}


		/////////////////////////////////////////////////
		// [Method] シーケンスノードをラップしたテスト行動
		/// <summary>シーケンスノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test02()
		{
			// シーケンスノードをラップ
			SequenceNode	sqNode = CreateSequenceNode( 4 );

			// Four leaves give three RUNNING ticks before each SUCCESS.
			return sqNode;
		}


		/////////////////////////////////////////////////
		// [Method] プライオリティ(セレクタ)ノードをラップしたテスト行動
		/// <summary>プライオリティ(セレクタ)ノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test10()
		{
			// Priority order matters here. The first sequence never fails, so it answers every
			// tick (RUNNING three times, then SUCCESS). The second sequence is only re-initialised
			// and never ticked.
			SequenceNode	sqNode1 = CreateSequenceNode( 4 );

			SequenceNode	sqNode2 = CreateSequenceNode( 5 );

			// プライオリティセレクタノードをラップ
			PrioritySelectorNode	prioritySelectorNode = new PrioritySelectorNode( 2 );
			prioritySelectorNode.SetChildNode( 0, sqNode1 );
			prioritySelectorNode.SetChildNode( 1, sqNode2 );

			return prioritySelectorNode;
		}


		/////////////////////////////////////////////////
		// [Method] プライオリティ(セレクタ)ノードをラップしたテスト行動
		/// <summary>プライオリティ(セレクタ)ノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test11()
		{
			// シーケンスノードをラップ
			SequenceNode	sqNode1 = CreateSequenceNode( 3 );
			// シーケンスノードをラップ
			SequenceNode	sqNode2 = CreateSequenceNode( 1 );
			// シーケンスノードをラップ
			SequenceNode	sqNode3 = CreateSequenceNode( 2 );

			// プライオリティセレクタノードをラップ
			PrioritySelectorNode	prioritySelectorNode = new PrioritySelectorNode( 3 );
			// With InitializeID(0) on this root, the leaves get 0-2, 3 and 4-5, and the call
			// returns 6. Only the first sequence is ever ticked, because it never fails.
			prioritySelectorNode.SetChildNode( 0, sqNode1 );
			prioritySelectorNode.SetChildNode( 1, sqNode2 );
			prioritySelectorNode.SetChildNode( 2, sqNode3 );

			return prioritySelectorNode;
		}


		/////////////////////////////////////////////////
		// [Method] デコレータノードをラップしたテスト行動
		/// <summary>デコレータノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test12()
		{
			// ダミーデコレーター
			DecoratorNode	dummyDecoratorNode = new DummyDecoratorNode( new DummyActionNode() );

			// プライオリティセレクタノードをラップ
			PrioritySelectorNode	prioritySelectorNode = new PrioritySelectorNode( 2 );
			// The leaf in slot 0 succeeds on every tick, so the decorator in slot 1 is never
			// reached and is Init'ed each time instead.
			prioritySelectorNode.SetChildNode( 0, new DummyActionNode() );
			prioritySelectorNode.SetChildNode( 1, dummyDecoratorNode );

			return prioritySelectorNode;
		}


		/////////////////////////////////////////////////
		// [Method] シーケンスノードをラップしたテスト行動
		/// <summary>シーケンスノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test13()
		{
			// シーケンスノードをラップ
			SequenceNode	sqNode = CreateSequenceNode( 2 );

			// プライオリティセレクタノードをラップ
			PrioritySelectorNode	prioritySelectorNode = CreatePrioritySelectorNode( 2 );
			// CreatePrioritySelectorNode has already filled both slots with leaves, and these
			// calls replace them. With the sequence first, the selector relays RUNNING with the
			// first leaf's ID and then SUCCESS, while the plain leaf in slot 1 is never ticked.
			prioritySelectorNode.SetChildNode( 0, sqNode );
			prioritySelectorNode.SetChildNode( 1, new DummyActionNode() );

			return prioritySelectorNode;
		}


		/////////////////////////////////////////////////
		// [Method] シーケンスノードをラップしたテスト行動
		/// <summary>シーケンスノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test14()
		{
			// シーケンスノードをラップ
			SequenceNode	sqNode = CreateSequenceNode( 2 );

			// プライオリティセレクタノードをラップ
			PrioritySelectorNode	prioritySelectorNode = CreatePrioritySelectorNode( 2 );
			// Reverse order of Test13: the leaf in slot 0 succeeds at once, so the sequence is
			// only re-initialised.
			prioritySelectorNode.SetChildNode( 0, new DummyActionNode() );
			prioritySelectorNode.SetChildNode( 1, sqNode );

			return prioritySelectorNode;
		}


		/////////////////////////////////////////////////
		// [Method] シーケンスノードをラップしたテスト行動
		/// <summary>シーケンスノードをラップしたテスト行動</summary>
		/// <returns>テスト用に作成したノードツリー</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test15()
		{
			// シーケンスノードをラップ
			SequenceNode	sqNode = CreateSequenceNode( 2 );

			// プライオリティセレクタノードをラップ
			PrioritySelectorNode	prioritySelectorNode = CreatePrioritySelectorNode( 3 );
			// Same as Test13 with a third slot; slots 1 and 2 are both skipped while the sequence
			// keeps succeeding.
			prioritySelectorNode.SetChildNode( 0, sqNode );
			prioritySelectorNode.SetChildNode( 1, new DummyActionNode() );
			prioritySelectorNode.SetChildNode( 2, new DummyActionNode() );

			return prioritySelectorNode;
		}


		/////////////////////////////////////////////////
		// [Method] 変形
		/// <summary>変形</summary>
		/// <returns>作成した行動木</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test20()
		{
			// プライオリティノードをラップ
			PrioritySelectorNode	innerPrioritySelectorNode = new PrioritySelectorNode( 2 );
			// Nests a selector inside a decorator inside a selector. The outer slot 0 leaf always
			// succeeds, so the decorated inner selector never runs.
			innerPrioritySelectorNode.SetChildNode( 0, new DummyActionNode() );
			innerPrioritySelectorNode.SetChildNode( 1, new DummyActionNode() );

			// ダミーデコレーターノードをラップ
			DecoratorNode	dummyDecoratorNode = new DummyDecoratorNode( innerPrioritySelectorNode );

			// プライオリティノードをラップ
			PrioritySelectorNode	outerPrioritySelectorNode = new PrioritySelectorNode( 2 );
			outerPrioritySelectorNode.SetChildNode( 0, new DummyActionNode() );
			outerPrioritySelectorNode.SetChildNode( 1, dummyDecoratorNode );

			return	outerPrioritySelectorNode;
		}


		/////////////////////////////////////////////////
		// [Method] 変形
		/// <summary>変形</summary>
		/// <returns>作成した行動木</returns>
		/////////////////////////////////////////////////
		private BaseNode	Test21()
		{
			// シーケンスノードをラップ
			SequenceNode	sequenceNode1 = CreateSequenceNode( 1 );

			// プライオリティノードをラップ
			PrioritySelectorNode	priorityNode1 = new PrioritySelectorNode( 1 );
			priorityNode1.SetChildNode( 0, sequenceNode1 );

			// シーケンスノードをラップ
			SequenceNode	sequenceNode2 = CreateSequenceNode( 1 );

			// プライオリティノードをラップ
			PrioritySelectorNode	priorityNode2 = new PrioritySelectorNode( 2 );
			// Tests depth. The single-leaf sequence succeeds on its first tick, so priorityNode1
			// and then priorityNode2 report SUCCESS at once, and sequenceNode2 is never ticked.
			priorityNode2.SetChildNode( 0, priorityNode1 );
			priorityNode2.SetChildNode( 1, sequenceNode2 );

			return priorityNode2;
		}


		/// <summary>
		/// Builds three levels of selectors joined through decorators. prNode2 holds a leaf, a
		/// decorated prNode0 and a sequence, and prNode0 in turn holds a decorated prNode and a
		/// two-leaf sequence. Slot 0 of prNode2 is a succeeding leaf, so every tick ends there with
		/// SUCCESS.
		/// </summary>
		private BaseNode	TestNPCTutorial()
		{
			// プライオリティノード
			PrioritySelectorNode	prNode = CreatePrioritySelectorNode( 3 );
			
			// シーケンスノード
			SequenceNode	sqNode0 = new SequenceNode( 2 );
			sqNode0.SetChildNode( 0, new DummyActionNode() );
			sqNode0.SetChildNode( 1, new DummyActionNode() );
			
			// プライオリティノード
			PrioritySelectorNode	prNode0 = new PrioritySelectorNode( 2 );
			prNode0.SetChildNode( 0, new DummyDecoratorNode( prNode ) );	// プライオリティノードをラップ
			prNode0.SetChildNode( 1, sqNode0 );

			// シーケンスノード
			SequenceNode	sqNode = CreateSequenceNode( 2 );
			
			// プライオリティノード(プライオリティノード0を含む)
			PrioritySelectorNode	prNode2 = new PrioritySelectorNode( 3 );
			prNode2.SetChildNode( 0, new DummyActionNode() );
			prNode2.SetChildNode( 1, new DummyDecoratorNode( prNode0 ) );	// プライオリティノードをラップ
			prNode2.SetChildNode( 2, sqNode );
			return prNode2;
		}


		/////////////////////////////////////////////////
		// [Method] オートバトルのテスト作成変数
		/// <summary>オートバトルのテスト作成変数</summary>
		/// <returns>作成した行動木</returns>
		/////////////////////////////////////////////////
		private BaseNode	TestAutoBattle()
		{
			// シネクエンスノードをラップ
			SequenceNode	sqNode = CreateSequenceNode( 2 );

			// プライオリティノードをラップ
			PrioritySelectorNode	prNode = CreatePrioritySelectorNode( 4 );
			// CreatePrioritySelectorNode(4) has already filled all four slots, and these four
			// calls replace each one. That leaves a leaf, a two-leaf sequence and two more leaves,
			// of which only slot 0 ever runs.
			prNode.SetChildNode( 0, new DummyActionNode() );
			prNode.SetChildNode( 1, sqNode );
			prNode.SetChildNode( 2, new DummyActionNode() );
			prNode.SetChildNode( 3, new DummyActionNode() );

			return prNode;
		}


		/////////////////////////////////////////////////
		// [Method] ダミーのシーケンスノードを作成する
		/// <summary>ダミーのシーケンスノードを作成する</summary>
		/// <param name="numChildNodes">シーケンスノードが所持できる数</param>
		/// <returns>シーケンスノード</returns>
		/////////////////////////////////////////////////
		private SequenceNode	CreateSequenceNode( uint numChildNodes )
		{
			// シーケンスノード
			SequenceNode	sqNode = new SequenceNode( numChildNodes );

			// シーケンスノードの子ノードにダミーアクションノードをセットする
			for( uint i = 0; i < numChildNodes; ++i )
			{
				// Every slot is filled, which CompositeNode needs before Init, Reset or
				// InitializeID walk the children.
				sqNode.SetChildNode( i, new DummyActionNode() );
			}

			return sqNode;
		}


		/////////////////////////////////////////////////
		// [Method] ダミーのプライオリティ(セレクタ)ノードを作成する
		/// <summary>ダミーのプライオリティ(セレクタ)ノードを作成する</summary>
		/// <param name="numChildNodes">プライオリティ(セレクタ)ノードが所持できる数</param>
		/// <returns>プライオリティ(セレクタ)ノード</returns>
		/////////////////////////////////////////////////
		private PrioritySelectorNode	CreatePrioritySelectorNode( uint numChildNodes )
		{
			// プライオリティセレクタノードをラップ
			PrioritySelectorNode	prioritySelectorNode = new PrioritySelectorNode( numChildNodes );

			// セレクタノードの子ノードにダミーアクションノードをセットする
			for( uint i = 0; i < numChildNodes; ++i )
			{
				// Same filling as CreateSequenceNode; callers that then call SetChildNode
				// overwrite these leaves.
				prioritySelectorNode.SetChildNode( i, new DummyActionNode() );
			}

			return prioritySelectorNode;
		}
		#endregion
	}
}
