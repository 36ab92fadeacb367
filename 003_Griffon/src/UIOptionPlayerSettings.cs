/*
 * Shows the player's account handover ticket and lets the player set a new handover password.
 * After opening, the ticket and current password are requested from the account model and written
 * into the label and input. Deciding validates the password, asks for confirmation, then sends the
 * update.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;

public class UIOptionPlayerSettings : WindowBase
{
	[SerializeField]
	private UIInput passwordInput;

	[SerializeField]
	private UILabel playerIDLabel;

	[SerializeField]
	private UILabel playerIDTitleLabel;

	public Action<UIOptionPlayerSettings> NotifyClose = null;

	public override void Open()
	{
		base.Open();
		playerIDLabel.text = string.Empty;
		Griffon.Models.UserInfoModel userInfo = Griffon.Models.UserInfoModel.Get();
		playerIDTitleLabel.text = string.Format(StringTableHelper.GetStringData(69, 502), userInfo.Name);
	}

	protected override void Opened()
	{
		base.Opened();

		Griffon.Models.AccountModel.Get().RequestTicket( (model) =>
		{
			playerIDLabel.text = model.TakeOverTicket;
			passwordInput.text = model.TakeOverPass;
		});
	}

	public override void Close()
	{
		passwordInput.text = string.Empty;
		NotifyClose = null;

		base.Close();
	}

	private void OnDestroy()
	{
		NotifyClose = null;
	}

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

	private void OnPasswordDecision(GameObject gameobject)
	{
		string playerId = playerIDLabel.text;
		string pass = passwordInput.text;

		bool isIllegalPass = false;
		if (string.IsNullOrEmpty(pass))
		{
			isIllegalPass = true;
		}
		else
		{
			int passLength = pass.Length;
			// Lengths from 6 to 10 characters inclusive are accepted: 5 or 11 is rejected, while 6
			// and 10 pass.
			if ( passLength < 6 || 10 < passLength )
			{
				isIllegalPass = true;
			}
		}

		if (isIllegalPass)
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(69, 506), null);
			return;
		}

		// Only ASCII letters and digits are allowed, checked after the length test.
		if (Regex.IsMatch(pass, "^[a-zA-Z0-9]+$") == false)
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(100u, 103), null);
			return;
		}

		CommonDialog.Open_OkCancel(
			String.Format(StringTableHelper.GetStringData(6, 1002), playerId, pass),
			delegate
		{
			// The update is sent only after the player confirms. The completion dialog appears
			// when the account model calls back.
			Griffon.Models.AccountModel.Get().RequestUpdateTicketToken( pass, delegate
			{
				CommonDialog.Open_Ok(StringTableHelper.GetStringData(69, 507), null);
			});
		},
			null
		);
	}

	private void OnPasswordTheSubmit()
	{
	}
}
