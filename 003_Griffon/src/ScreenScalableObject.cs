using UnityEngine;

/// <summary>
/// The screen-sized object under the battle UI: BtlUIMain reads its scale as the screen's size when
/// it clamps world markers to the screen. Its scale is set in the scene.
/// </summary>
public class ScreenScalableObject : MonoBehaviour
{
}
