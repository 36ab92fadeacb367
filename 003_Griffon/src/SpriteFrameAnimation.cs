using UnityEngine;

/// <summary>
/// The loading window's frame animation: Loading enables it while the window is open and disables
/// it on close. Its frames are art set in the window's prefab.
/// </summary>
public class SpriteFrameAnimation : MonoBehaviour
{
}
