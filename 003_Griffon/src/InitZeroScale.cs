using UnityEngine;
using Griffon;

// 初期化時に自身のスケールを0にする
public class InitZeroScale : GriffonBehaviour {

	// MonoBehaviourメソッド
	void Start () 
	{
		// A tiny scale, not zero, keeps the transform usable while making the object effectively
		// invisible.
		gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 1f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnDestroy()
	{

	}
}
