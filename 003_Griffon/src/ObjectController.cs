using UnityEngine;

public class ObjectController : MonoBehaviour
{
	private ObjectStateController objectStateController;

	// Use this for initialization
	void Start()
    {
        this.objectStateController = gameObject.GetComponent<ObjectStateController>();
	}
	
	// Update is called once per frame
	void Update()
    {
        // Requests the normal action every frame, so objectStateController must already be set by
        // Start.
        objectStateController.RequestNormalAction();
	}
}
