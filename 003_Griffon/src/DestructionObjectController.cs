using UnityEngine;
using Game.Manager;
using Game;

/// <summary>
/// 破壊オブジェクト.
/// </summary>
[AddComponentMenu("Griffon/DestructionObjectController")]
public class DestructionObjectController : MonoBehaviour
{
	/// <summary>破壊のエフェクトデータID.</summary>
	public int destructionEffectId;
}
