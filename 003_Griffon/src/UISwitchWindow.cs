/*
 * Switches between two windows. Both start hidden, and enabling this component opens window1. The
 * OnWindow1Open and OnWindow2Open messages each open one window and close the other, and disabling
 * the component hides both.
 */
using UnityEngine;

/// <summary> 送られたイベントに応じて、指定したウィンドウを切り替えて表示する </summary>
public class UISwitchWindow : GriffonBehaviour {

	[SerializeField]
	private WindowBase window1;
	[SerializeField]
	private WindowBase window2;

	void Awake()
	{
		window1.gameObject.SetActive( false );
		window2.gameObject.SetActive( false );
	}
	
	void OnEnable()
	{
		WindowBase.OpenWnd( window1 );
		
	}
	
	void OnDisable()
	{
		window1.gameObject.SetActive( false );
		window2.gameObject.SetActive( false );
	}
	
	void OnWindow1Open()
	{
		WindowBase.OpenWnd( window1 );
		WindowBase.CloseWnd( window2 );
	}
	
	void OnWindow2Open()
	{
		WindowBase.OpenWnd( window2 );
		WindowBase.CloseWnd( window1 );
	}
}
