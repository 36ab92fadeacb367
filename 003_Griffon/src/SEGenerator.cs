using UnityEngine;

/// <summary>
/// The sound effect an effect prefab plays: its SE id and the prefab value that SoundManager.SEID
/// combines with it. The battle preloads these sounds with the effects.
/// </summary>
public class SEGenerator : MonoBehaviour
{
	public int m_id;
	public int m_prefabValue;
}
