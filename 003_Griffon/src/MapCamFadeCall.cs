using UnityEngine;

/// <summary>
/// The component MapCamFadeBegin puts on the main camera root, beside the rigidbody and capsule
/// collider it sets up there. No file calls a member of it or shows what it fades, so it holds no
/// behaviour here.
/// </summary>
public class MapCamFadeCall : MonoBehaviour
{
}
