using UnityEngine;
using Game.Communication.Http;
using Solleren.Griffon.Network;
using GriffonAPI;
using Game.Manager;

/// <summary>
/// Holds only a serialized array of objects and has no behaviour.
/// </summary>
public class _CharacterMakeTestScene : MonoBehaviour
{
    [SerializeField]
    private GameObject[] HideObjects = null;
}
