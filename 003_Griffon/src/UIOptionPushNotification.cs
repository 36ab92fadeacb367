/*
 * Shows on/off switch pairs for five notification settings kept in the game config and keeps the
 * server-side push settings in step with them. Open fetches the current push statuses from the web
 * API, copies them into the config, then draws the switches from the config. Each click handler
 * changes the config only when the value differs, then redraws its pair. Server-backed settings
 * also send the change: invite PvP re-registers push notification, start PvP resends the invite
 * PvP value, and guild quest and shared monster go through SendOption; stamina full stays local.
 * Network calls show the communication-waiting window until their task completes.
 */
using Solleren.Griffon.Network;
using System;
using UnityEngine;

public class UIOptionPushNotification : WindowBase
{
	[SerializeField]
	private GameButton enableInvitePvpButton;

	[SerializeField]
	private GameButton disableInvitePvpButton;

	[SerializeField]
	private GameButton enableStartPvpButton;

	[SerializeField]
	private GameButton disableStartPvpButton;

	[SerializeField]
	private GameButton enableStaminaFullButton;

	[SerializeField]
	private GameButton disableStaminaFullButton;

	[SerializeField]
	private GameButton enableGuildQuestFullChainBonusButton;

	[SerializeField]
	private GameButton disableGuildQuestFullChainBonusButton;

	[SerializeField]
	private GameButton enableUnlockSharedMonsterButton;

	[SerializeField]
	private GameButton disableUnlockSharedMonsterButton;

	public Action<UIOptionPushNotification> NotifyClose = null;

	public override void Open()
	{
		base.Open();

		// Web API から設定値を取得
		var network = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
		var task = network.GetPushNotificationStatusesAsync().OnComplete(t => {
			if (t.IsCompleted) {
				Config.GameConfig config = Config.GetGameConfig();
				// Only the three server-backed types are copied. Other type values in the response
				// are ignored, and settings the response omits keep their stored value.
				foreach (var status in t.Result.Statuses)
				{
					// 値が取れた場合のみ設定へ反映
					switch (status.PushNotificationType) {
					case (int)PUSH_NOTIFICATION_TYPE.TYPE_INVITE_PVP:
						config.isEnablePushNotificationInvitePvP = status.Enabled;
						config.WriteRequest = true;
						break;
					case (int)PUSH_NOTIFICATION_TYPE.TYPE_GUILDQUEST_FULLCHAINBONUS:
						config.isEnablePushNotificationGuildQuestFullChainBonus = status.Enabled;
						config.WriteRequest = true;
						break;
					case (int)PUSH_NOTIFICATION_TYPE.TYPE_UNLOCK_SHAREMONSTER:
						config.isEnablePushNotificationUnlockSharedMonster = status.Enabled;
						config.WriteRequest = true;
						break;
					default:
						break;
					}
				}
			}

			// The switches are redrawn whether or not the fetch completed, so an incomplete fetch
			// still shows the locally stored values. The waiting window is closed in either case.
			UpdateSwitch();
			CommunicationWaiting.CloseWnd();
		});
		Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
		// The waiting window opens once the task has been started and is closed by the completion
		// callback above.
		CommunicationWaiting.OpenWnd();
	}

	public override void Close()
	{
		NotifyClose = null;

		base.Close();
	}

	private void OnDestroy()
	{
		NotifyClose = null;
	}

	/// <summary>
	/// Exactly one button of the pair is selected: the enable button when enable is true, the
	/// disable button otherwise.
	/// </summary>
	private void SetSwitch(GameButton enableButton, GameButton disableButton, bool enable)
	{
		enableButton.SetButtonSelect(enable);
		disableButton.SetButtonSelect(!enable);
	}

	private void UpdateSwitch()
	{
		Config.GameConfig config = Config.GetGameConfig();
		SetSwitch(enableInvitePvpButton, disableInvitePvpButton, config.isEnablePushNotificationInvitePvP);
		// Start PvP and stamina full are read from local-notification flags, which the fetch in
		// Open never changes.
		SetSwitch(enableStartPvpButton, disableStartPvpButton, config.isEnableLocalNotificationStartPvP);
		SetSwitch(enableStaminaFullButton, disableStaminaFullButton, config.isEnableLocalNotificationStaminaFull);
		SetSwitch(enableGuildQuestFullChainBonusButton, disableGuildQuestFullChainBonusButton, config.isEnablePushNotificationGuildQuestFullChainBonus);
		SetSwitch(enableUnlockSharedMonsterButton, disableUnlockSharedMonsterButton, config.isEnablePushNotificationUnlockSharedMonster);
	}

	// 「戻る」 が押された
	private void OnBack(GameObject gameobject)
	{
		if (NotifyClose != null)
		{
			NotifyClose(this);
		}
		else
		{
			Close();
		}
	}

	// 招待のPvP通知有＆チェック
	private void OnClickEnablePushNotificationInvitePvP()
	{
		OnClickPushNotificationInvitePvP(true);
	}

	// 招待のPvP通知無＆チェック
	private void OnClickDisablePushNotificationInvitePvP()
	{
		OnClickPushNotificationInvitePvP(false);
	}

	// 招待のPvP通知
	private void OnClickPushNotificationInvitePvP(bool enable)
	{
		Logger.Debug("OnClickPushNotificationPvPInvite:" + enable);
		Config.GameConfig config = Config.GetGameConfig();

		// Clicking the side that is already selected changes nothing and sends nothing.
		if (config.isEnablePushNotificationInvitePvP != enable)
		{
			config.isEnablePushNotificationInvitePvP = enable;
			config.WriteRequest = true;

			SetSwitch(enableInvitePvpButton, disableInvitePvpButton, enable);

			// プッシュ通知設定は基本的にネイティブ環境に依存するもので、
			// こちら側で管理している設定自体は通知の設定をサーバーへの通知開始要求に付けて終了というだけの使われ方をしている。
			// この設定値とネイティブ環境の値が一致しない場合は、通知を受け取れなかったり、意図せずの通知を受けることになる。
			// PvP招待やギルドクエスト期間中の通知などのPush通知に対しては、サーバーへ再登録を行うためにRegisterPushNotification()を実行する必要がある。

			GameMainObject.GetInstance().RegisterPushNotification(() => {});
		}
	}

	private void OnClickEnablePushNotificationStartPvP()
	{
		OnClickPushNotificationStartPvP(true);
	}

	private void OnClickDisablePushNotificationStartPvP()
	{
		OnClickPushNotificationStartPvP(false);
	}

	private void OnClickPushNotificationStartPvP(bool enable)
	{
		Logger.Debug("OnClickPushNotificationPvPStart:" + enable);
		Config.GameConfig config = Config.GetGameConfig();

		if (config.isEnableLocalNotificationStartPvP != enable)
		{
			config.isEnableLocalNotificationStartPvP = enable;
			config.WriteRequest = true;

			SetSwitch(enableStartPvpButton, disableStartPvpButton, enable);

			// This local setting resends the current invite PvP server value, not a type of its own.
			SendOption(PUSH_NOTIFICATION_TYPE.TYPE_INVITE_PVP, config.isEnablePushNotificationInvitePvP);
		}
	}

	private void OnClickEnablePushNotificationStaminaFull()
	{
		OnClickPushNotificationStaminaFull(true);
	}

	private void OnClickDisablePushNotificationStaminaFull()
	{
		OnClickPushNotificationStaminaFull(false);
	}

	private void OnClickPushNotificationStaminaFull(bool enable)
	{
		Logger.Debug("OnClickPushNotificationStaminaFull:" + enable);
		Config.GameConfig config = Config.GetGameConfig();

		// Stamina full is only stored locally; no request is sent.
		if (config.isEnableLocalNotificationStaminaFull != enable)
		{
			config.isEnableLocalNotificationStaminaFull = enable;
			config.WriteRequest = true;
	
			SetSwitch(enableStaminaFullButton, disableStaminaFullButton, enable);
		}
	}

	private void OnClickEnablePushNotificationGuildQuestFullChainBonus()
	{
		OnClickPushNotificationGuildQuestFullChainBonus(true);
	}

	private void OnClickDisablePushNotificationGuildQuestFullChainBonus()
	{
		OnClickPushNotificationGuildQuestFullChainBonus(false);
	}

	private void OnClickPushNotificationGuildQuestFullChainBonus(bool enable)
	{
		Logger.Debug("OnClickPushNotificationGuildQuestFullChainBonus:" + enable);
		Config.GameConfig config = Config.GetGameConfig();

		if (config.isEnablePushNotificationGuildQuestFullChainBonus != enable)
		{
			config.isEnablePushNotificationGuildQuestFullChainBonus = enable;
			config.WriteRequest = true;

			SetSwitch(enableGuildQuestFullChainBonusButton, disableGuildQuestFullChainBonusButton, enable);

			// The config is updated before the request, and SendOption does not revert it,
			// whatever the request's outcome.
			SendOption(PUSH_NOTIFICATION_TYPE.TYPE_GUILDQUEST_FULLCHAINBONUS, enable);
		}
	}

	private void OnClickEnablePushNotificationUnlockSharedMonster()
	{
		OnClickPushNotificationUnlockSharedMonster(true);
	}

	private void OnClickDisablePushNotificationUnlockSharedMonster()
	{
		OnClickPushNotificationUnlockSharedMonster(false);
	}

	private void OnClickPushNotificationUnlockSharedMonster(bool enable)
	{
		Logger.Debug("OnClickPushNotificationUnlockSharedMonster:" + enable);
		Config.GameConfig config = Config.GetGameConfig();

		if (config.isEnablePushNotificationUnlockSharedMonster != enable)
		{
			config.isEnablePushNotificationUnlockSharedMonster = enable;
			config.WriteRequest = true;

			SetSwitch(enableUnlockSharedMonsterButton, disableUnlockSharedMonsterButton, enable);

			SendOption(PUSH_NOTIFICATION_TYPE.TYPE_UNLOCK_SHAREMONSTER, enable);
		}
	}
	
	private void SendOption(PUSH_NOTIFICATION_TYPE type , bool enable)
	{
		var network = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
		// The completion callback only closes the waiting window; the result of the request is not
		// read.
		var task = network.ChangePushNotificationStatusAsync((int)type, enable).OnComplete(t => {
			CommunicationWaiting.CloseWnd();
		});
		Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
		CommunicationWaiting.OpenWnd();
	}
}
