/*
 * Base component for animation event handlers that split comma-separated event parameters.
 */
using UnityEngine;

// 
//	アニメーションイベント受け取り
// 
public class AnimationEventReceiver : MonoBehaviour{

	/** アニメーションイベントパラメータを配列へ */
	protected string[] GetStringLine(string param)
	{
		return param.Split(',');
	}
		
}
