/*
 * Unity component that holds the root of a behaviour tree for a GameObject. The static helper
 * reuses an existing component or adds one, then replaces its root. Neither path numbers or
 * initialises the tree, so InitializeID and Init must be run on the root separately.
 */
using UnityEngine;


namespace BehaviourTreeAI
{
	/// <summary>行動木AIコンポーネント</summary>
	public class BehaviourTreeComponent : MonoBehaviour
	{
		#region プロパティ
		/////////////////////////////////////////////////
		// [Method] 行動木AIへのルートノードを取得・設定する
		/// <summary>行動木AIへのルートノードを取得・設定する</summary>
		/// <returns>ルートノード</returns>
		/////////////////////////////////////////////////
		public BaseNode		RootNode
		{
			get;
			set;
		}
		#endregion

		#region Static メソッド
		/////////////////////////////////////////////////
		// [Method] 行動木AIの構築を行う
		/// <summary>行動木AIの構築を行う</summary>
		/// <param name="gameObject">セットアップを行うゲームオブジェクト</param>
		/// <param name="rootBehaviour">ルートノードビヘイビア</param>
		/////////////////////////////////////////////////
		public static void		SetupBehaviourTreeComponent( GameObject gameObject, BaseNode rootBehaviour )
		{
			// 既に行動木AIコンポーネントがあるかチェックする
			BehaviourTreeComponent component = gameObject.GetComponent<BehaviourTreeComponent>();
			// なければ行動木AIコンポーネントを追加する
			if( null == component )
			{
				// The component is added only when missing, so this call never gives a GameObject
				// a second one.
				component = gameObject.AddComponent<BehaviourTreeComponent>();
			}
			// 行動木AIにルートノードを設定する
			component.RootNode = rootBehaviour;
		}
		#endregion
	}
}
