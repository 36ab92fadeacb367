/*
 * Extension helpers that set activity on a GameObject's direct children and read hierarchy
 * activity.
 */
using UnityEngine;

public static class GameObjectExtensions
{
    public static void SetActiveForChildren(this GameObject gameObject, bool isActive)
    {
        // Only immediate children are changed; the object itself and grandchildren are left alone.
        for (int i = 0; i < gameObject.transform.childCount; ++i)
        {
            var cTrans = gameObject.transform.GetChild(i);
            cTrans.gameObject.SetActive(isActive);
        }
    }

    // hierarchy階層全て
    public static bool IsActiveInHierarchy(this GameObject gameObject)
    {
        return gameObject.activeInHierarchy;
    }
}
