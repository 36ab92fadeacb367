/*
 * Opens a stone detail window. On open it blanks both count labels, then asks StackItemModel for
 * the free and paid counts and fills each label through the same format string when the callback
 * delivers them.
 */
using UnityEngine;
using Griffon.Models;

public class UIStoneDetail : WindowBase
{
	/// <summary>
	/// 無料Cpストーン数
	/// </summary>
	[SerializeField]
	private UILabel freeStoneCountLabel;

	/// <summary>
	/// 有料Cpストーン数
	/// </summary>
	[SerializeField]
	private UILabel paidStoneCountLabel;

	public override void Open()
	{
		base.Open();

		// Cleared first so that no earlier counts are shown while the request is pending.
		freeStoneCountLabel.text = string.Empty;
		paidStoneCountLabel.text = string.Empty;

		StackItemModel.Get().GetStoneDetail((int free, int paid) =>
		{
			string format = StringTableHelper.GetStringData(100, 38);
			freeStoneCountLabel.text = string.Format(format, free);
			paidStoneCountLabel.text = string.Format(format, paid);
		});
	}

	private void OnClose()
	{
		Close();
	}
}
