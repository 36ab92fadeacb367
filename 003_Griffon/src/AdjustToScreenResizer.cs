using UnityEngine;

[ExecuteInEditMode]
public class AdjustToScreenResizer : MonoBehaviour {
	float lastScreenWidth;
	float lastScreenHeight;

	// Use this for initialization
	void Start () {
	}

	//スクリーンサイズが変更された際の挙動
    void Update()
    {
		//スクリーンサイズが変更された
		if(  Screen.width != lastScreenWidth || Screen.height != lastScreenHeight )
		{
			//スケールをセットする
			Vector3 scale = new Vector3( Screen.width, Screen.height, 1.0f );
			// Scales to the screen size in pixels every time the size changes. Because
			// ExecuteInEditMode is set, this also runs in the editor.
			gameObject.transform.localScale = scale;	// この背景は Canvas の Scale を色々いじるため
			lastScreenWidth = Screen.width;
			lastScreenHeight = Screen.height;
		}
    }
}
