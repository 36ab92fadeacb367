using UnityEngine;
using Game.Manager;

namespace Griffon.ObjectState {
	/// <summary>
	/// Stone
	/// </summary>
	public class Stone : Immobilized {

		/// <summary>
		/// Behaves like Immobilized and only reports a different state type.
		/// </summary>
		public Stone() : base () {}
		
		/// <summary>
		/// stateタイプ
		/// </summary>
		/// <value>The type of me.</value>
		public override OBJECT_STATE StateType {
			get {
				return(OBJECT_STATE.STONE);
			}
		}
	}
}
