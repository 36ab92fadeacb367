/*
 * Graphics check title; its start button handler loads GraphicCheckMainScene by scene name.
 */
using UnityEngine;

public class GraphicsCheckTitleScene : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    private void StartButton(GameObject gameobject)
    {
        Logger.Debug("Title Start Push!!");
        Application.LoadLevel("GraphicCheckMainScene");
    }
}
