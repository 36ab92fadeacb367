/*
 * Once at start, adds a MeshCollider that uses the serialized mesh and the sphere-smoothing
 * setting, then disables this component so its empty Update never runs.
 */
using UnityEngine;

[AddComponentMenu("Griffon/Map/SwapMeshCollider")]
public class SwapMeshCollider : MonoBehaviour
{
    private void Start()
    {
        MeshCollider meshCollider = base.gameObject.AddComponent<MeshCollider>();
        meshCollider.sharedMesh = this.swapMesh;
        meshCollider.smoothSphereCollisions = this.smoothSphereCollisions;
        base.enabled = false;
    }

    private void Update()
    {
    }

    [SerializeField]
    private Mesh swapMesh;

    [SerializeField]
    private bool smoothSphereCollisions = true;
}
