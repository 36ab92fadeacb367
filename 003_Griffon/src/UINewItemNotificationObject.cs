/*
 * On each enable, shows TargetObject only if SettingsModel reports an update notification for
 * NotificationType.
 */
using Griffon.Models;
using UnityEngine;


public class UINewItemNotificationObject : GriffonBehaviour
{
	[SerializeField]
	private GameObject TargetObject;

	[SerializeField]
	private SettingsModel.UpdatedNotification NotificationType;


	private void OnEnable()
	{
		TargetObject.SetActive(SettingsModel.Get().CheckUpdateNotification(NotificationType));
	}
}
