/*
 * Forwards this object's enable and disable events to ChangeActive from LinkObjectsBase, passing
 * true when enabled and false when disabled.
 */
using UnityEngine;

//===================================================================
// 
// リンクオブジェクト（アクティブ係）
// 
//===================================================================
public class ActiveLinkObjects : LinkObjectsBase
{
	
	//
	// Use this for initialization
	//
	private void Start()
	{
		
	}
	

	//
	// 無効になったとき
	//
	private void OnDisable()
	{
		ChangeActive(false);
	}
	
	//
	// 有効になったとき
	//
	private void OnEnable()
	{
		ChangeActive(true);
	}
}
