/*
 * Holds only a root object reference and defines no behavior.
 */
using UnityEngine;
using Game.Manager;
using Game.Stage;

public class EffectEditor : MonoBehaviour
{
	public GameObject m_rootObject;
}
