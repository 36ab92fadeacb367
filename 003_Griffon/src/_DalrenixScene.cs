/*
 * Waits one frame at a time until the ResourcesManager singleton exists, then instantiates the
 * CharacterInfo window from Resources and places it under the "UI Root (2D)" object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;

public class _DalrenixScene : MonoBehaviour {

	public GameObject m_equipPrefab; 

	// Use this for initialization
	void Start () {
		StartCoroutine("WaitGameMainInitializeEnd");

	}
	
	// Update is called once per frame
	void Update () {

	}


	private IEnumerator WaitGameMainInitializeEnd()
	{
		while(true)
		{
			if(SingletonClass<Game.NewResources.ResourcesManager>.GetInstance() == null)
			{
				yield return null;
			}
			else
			{
				break;
			}
		}

		GameObject equipUI = (GameObject)GameObject.Instantiate(Resources.Load("UI/Game/Window/CharacterInfo"));
		GameObject UIRoot = GameObject.Find("UI Root (2D)");
		equipUI.transform.parent = UIRoot.transform;
		// Local scale is reset to 1 after reparenting, so the window sits at unit scale under the
		// root.
		equipUI.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		yield break;
	}
}
