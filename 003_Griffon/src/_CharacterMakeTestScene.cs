/*
 * Holds an inspector-set list of objects to hide and declares no behaviour.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Game.Manager;

public class _CharacterMakeTestScene : MonoBehaviour
{
    [SerializeField]
    private GameObject[] HideObjects = null;
}
