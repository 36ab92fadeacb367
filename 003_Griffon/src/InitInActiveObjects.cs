using UnityEngine;

// 初期化時に指定オブジェクトを非アクティブにする

public class InitInActiveObjects : LinkObjectsBase {
	/// <summary>
	/// Deactivated in both Awake and Start so that anything re-enabled between them is turned off
	/// again.
	/// </summary>
	void Awake() {
		//Awake時に非アクティブにする
		ChangeActive(false);
	}
	// Use this for initialization
	void Start () {
		ChangeActive(false);
	}
}
