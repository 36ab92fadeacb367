/*
 * Works as the standby-round loading window; it ignores open or close requests while its own open
 * or close animation is running. Setup creates a separate loading screen from a prefab, copies the
 * prefab's local position and initializes the screen. That screen is destroyed when this window
 * finishes closing or is itself destroyed.
 */
using UnityEngine;

public class UIBtlStandbyRoundLoading : Loading 
{
	[SerializeField]
	private GameObject	loadingScreenPrefab;
	
	private UIBtlStandbyRoundLoadingScreen loadingScreen;
	
	public override void Open()
	{
		if (isDuringOpenAnimation) return;
		
		base.Open();
	}
	
	public override void Close()
	{
		if (isDuringCloseAnimation) return;
		
		base.Close();
	}
	
	//これを呼ぶ瞬間まで、パーティの状態が決まっていない
	public void Setup()
	{
		// Each call creates a new screen instance, and only the latest one is kept for
		// DestroyScreen.
		GameObject loadingScreenObject = Instantiate(loadingScreenPrefab) as GameObject;
		
		if (loadingScreenObject != null)
		{
			loadingScreen = loadingScreenObject.GetComponent<UIBtlStandbyRoundLoadingScreen>();
			
			loadingScreen.transform.localPosition = loadingScreenPrefab.transform.localPosition;
			loadingScreen.Setup();
		}
	}
	
	protected override void Closed()
	{
		base.Closed();
		DestroyScreen();
	}
	
	void OnDestroy()
	{
		DestroyScreen();
	}
	
	private void DestroyScreen()
	{
		// Skips cleanup if Setup never ran or the screen has already been destroyed.
		if (loadingScreen != null && loadingScreen.gameObject != null)
		{
			Destroy(loadingScreen.gameObject);
		}
	}
}
