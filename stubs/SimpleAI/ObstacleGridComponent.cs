// Stand-in for the SimpleAI navigation kit's ObstacleGridComponent (an outside path-finding asset):
// marks the solid cells of the PathGrid on the same object. Moving obstacles are not rasterized;
// the per-frame switch is kept as given.
using UnityEngine;

public class ObstacleGridComponent : MonoBehaviour
{
	public bool m_rasterizeEveryFrame;

	public void SetStaticSolidity(bool[] staticSolidity)
	{
		GetComponent<PathGridComponent>().Grid.SetSolidity(staticSolidity);
	}
}
