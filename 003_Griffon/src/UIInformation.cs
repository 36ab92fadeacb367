/*
 * Window showing a title and body text given to SetInformation; OnClose closes it.
 */
using UnityEngine;


public class UIInformation : WindowBase
{

	[SerializeField]
	private UILabel titleLabel;
	[SerializeField]
	private UILabel infoLabel;


	public void SetInformation(string title, string info)
	{
		titleLabel.text = title;
		infoLabel.text = info;
	}

	private void OnClose()
	{
		Close();
	}

}
