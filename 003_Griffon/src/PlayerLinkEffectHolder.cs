/*
 * Keeps a list of effect objects so they can be shown or hidden together. Reset only forgets them
 * and leaves their active state unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerLinkEffectHolder : MonoBehaviour {

    private List<GameObject> effectList = new List<GameObject>();

    public void Reset()
    {
        effectList.Clear();
    }

    public void AddEffect(GameObject effectObject)
    {
        effectList.Add(effectObject);
    }

    public void ShowEffect(bool isShow)
    {
        foreach (GameObject go in effectList)
        {
            go.SetActive(isShow);
        }
    }
}
