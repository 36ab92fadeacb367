using UnityEngine;

/// <summary>
/// The game's analytics events, handed to the platform's analytics: Android's on Android, the
/// Unity one elsewhere.
/// </summary>
public class Analytics : SingletonClass<Analytics>
{
	private readonly IAnalytics analytics;

	public Analytics()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			analytics = new AndroidAnalytics();
		}
		else
		{
			analytics = new UnityAnalytics();
		}
	}

	public void NotifyStartGame() { analytics.NotifyStartGame(); }
	public void NotifyTapToStart() { analytics.NotifyTapToStart(); }
	public void NotifyAssetBundleDownloadStart() { analytics.NotifyAssetBundleDownloadStart(); }
	public void NotifyAssetBundleDownloadEnd() { analytics.NotifyAssetBundleDownloadEnd(); }
	public void NotifyRegistered() { analytics.NotifyRegistered(); }
	public void NotifyCharacterSetupCompleted() { analytics.NotifyCharacterSetupCompleted(); }
	public void NotifyLevelUp(int previousLevel, int nowLevel) { analytics.NotifyLevelUp(previousLevel, nowLevel); }
	public void NotifyFinishTutorial() { analytics.NotifyFinishTutorial(); }
	public void NotifyAcceptQuest(int questCode) { analytics.NotifyAcceptQuest(questCode); }
	public void NotifyClearQuest(int questCode) { analytics.NotifyClearQuest(questCode); }
	public void NotifyPurchase(string productId, string orderId) { analytics.NotifyPurchase(productId, orderId); }
}
