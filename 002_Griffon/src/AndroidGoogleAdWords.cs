using UnityEngine;

/// <summary>
/// Plain stand-in for the AdWords conversion SDK bridge (an ad service, not rebuilt here): each
/// call is logged and nothing is sent.
/// </summary>
public class AndroidGoogleAdWords : IGoogleAdWords
{
	public void Conversion(string label, string value, bool isRepeatable)
	{
		Debug.Log("GoogleAdWords conversion " + label + " " + value + (isRepeatable ? " (repeatable)" : ""));
	}

	public void Remarketing(string label, string screenName)
	{
		Debug.Log("GoogleAdWords remarketing " + label + " " + screenName);
	}
}
