/*
 * Selector that picks one child at random and keeps ticking that child while it reports RUNNING.
 * The constructor stores one probability for each child except the last, each starting at 1/n, and
 * the last child takes whatever probability remains. The draw comes from RandomFunc, which
 * defaults to UnityEngine.Random.value and can be replaced, for example to get repeatable results.
 */
using System;
using UnityEngine;


namespace BehaviourTreeAI
{
	public class RandomSelectorNode : CompositeNode
	{
		public	RandomSelectorNode( uint numChildNodes ) : base( numChildNodes )
		{
			// With one child the table is empty, and the draw always lands on child 0.
			uint	numParams = numChildNodes - 1;
			m_probabilities = new float[numParams];
			float	prob = 1.0f / ( float )( numChildNodes );
			for( uint i = 0; i < numParams; ++i )
			{
				m_probabilities[i] = prob;
			}
		}

		public override BehaviourTreeResult UpdateBehaviour()
		{
			// 実行中でなければ子ノードを抽選する
			if( BehaviourTreeStatus.RUNNING != m_lastStatus )
			{
				float	param = RandomFunc.Invoke();
				uint	childNodeCount = GetNumChildNodes();

				// リセット
				m_runningNodeIndex = 0;

				// Walks the table, subtracting each probability until the remaining draw fits.
				// With 3 children the table is 0.333, 0.333: a draw of 0.5 stops at index 1 after
				// one subtraction, and 0.9 runs past both entries to the last child. Draws larger
				// than the table's sum also end on the last child.
				while( m_runningNodeIndex < childNodeCount - 1 && m_probabilities[m_runningNodeIndex] < param )
				{
					param -= m_probabilities[m_runningNodeIndex];
					++m_runningNodeIndex;
				}
			}

			BehaviourTreeResult	result = GetChildNode( m_runningNodeIndex ).UpdateBehaviour();
			m_lastStatus = result.Status;

			return result;
		}


		/////////////////////////////////////////////////
		// [Method] 存在しているノードをリセットする
		/// <summary>存在しているノードをリセットする</summary>
		/////////////////////////////////////////////////
		public override void	Reset()
		{
			uint	numChildNodes = GetNumChildNodes();
			for( uint i = 0; i < numChildNodes; ++i )
			{
				// 実行中インデックスはリセットしない
				if( BehaviourTreeStatus.RUNNING == m_lastStatus && i == m_runningNodeIndex )
				{
					continue;
				}

				GetChildNode( i ).Reset();
			}
		}


		/////////////////////////////////////////////////
		// [Method] 間隔で引かれる確率を直接セットする
		/// <summary>間隔で引かれる確率を直接セットする</summary>
		/// <param name="index">設定するインデックス</param>
		/// <param name="probability">セットする値</param>
		/////////////////////////////////////////////////
		public void	SetProbability( uint index, float probability )
		{
			// The index must be below the child count minus one. The value is used as given, not
			// normalised against the others.
			m_probabilities[index] = probability;
		}


		/////////////////////////////////////////////////
		// [Method] ランダムとして選ばれている子ノードのインデックスを更新する
		/// <summary>ランダムとして選ばれている子ノードのインデックスを更新する</summary>
		/// <param name="nodeID">実行が継続するノードID</param>
		/////////////////////////////////////////////////
		internal override void	SetRunningNode( uint nodeID )
		{
			// Falls back to index 0 when no child holds the running leaf.
			m_runningNodeIndex = SetAndGetRunningNode( nodeID );
		}


		/////////////////////////////////////////////////
		// [Method] ランダムサブノードのデバッグ情報を設定する
		/// <summary>ランダムサブノードのデバッグ情報を設定する</summary>
		/////////////////////////////////////////////////
		protected override void	SetDebugInfo()
		{
			m_debugInfo[0] = string.Format( "Running Node: {0}", m_runningNodeIndex );
		}

		private static float	GetUnityRandomValue()
		{
			return UnityEngine.Random.value;
		}


		// 実行中のノードのインデックス
		private uint		m_runningNodeIndex = 0;

		// 毎回のランダムで用いられる確率の値
		private float[]		m_probabilities = null;

		// ランダム値を取得するファンクタ
		// 数値を0.0f～1.0fの間で返す前提
		public	Func<float>	RandomFunc = GetUnityRandomValue;
	}
}
