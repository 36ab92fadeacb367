/// <summary>
/// Contract for reporting game milestones. Implementers receive level changes as a previous and a
/// new level, quests by numeric code, and purchases by product and order ID strings.
/// </summary>
public interface IAnalytics
{
	void NotifyStartGame();
	void NotifyTapToStart();
	void NotifyAssetBundleDownloadStart();
	void NotifyAssetBundleDownloadEnd();
	void NotifyRegistered();
	void NotifyCharacterSetupCompleted();
	void NotifyLevelUp(int previousLevel, int nowLevel);
	void NotifyFinishLotto();
	void NotifyFinishTutorial();
	void NotifyAcceptQuest(int questCode);
	void NotifyClearQuest(int questCode);
	void NotifyPurchase(string productId, string orderId);
}
