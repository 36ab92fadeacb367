using UnityEngine;

/// <summary>
/// The play time of an effect that has no particle system to tell when it ends: EffectController
/// counts this time down before the effect is removed.
/// </summary>
public class skTime : MonoBehaviour
{
	public float time;
}
