/*
 * MonoBehaviour base that hides gameObject and transform with properties caching the base values
 * on first access.
 */
using UnityEngine;

public class GriffonBehaviour : MonoBehaviour
{
    private GameObject thisGameObject { get; set; }

    public new GameObject gameObject
    {
        get
        {
            if (thisGameObject == null)
            {
                thisGameObject = base.gameObject;
            }
            return thisGameObject;
        }
    }

    private Transform thisTransform { get; set; }

    public new Transform transform
    {
        get
        {
            if (thisTransform == null)
            {
                thisTransform = base.transform;
            }
            return thisTransform;
        }
    }
    
    public void DeleteThisObject()
    {
        // Deactivates at once, since Destroy only takes effect later in the frame.
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
        Destroy(gameObject);
    }
}
