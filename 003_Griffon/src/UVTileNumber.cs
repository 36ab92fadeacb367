using UnityEngine;

/// <summary>
/// A number drawn from UV tiles of a digit texture (the chat room's trophy counters); it keeps the
/// digits it was given.
/// </summary>
public class UVTileNumber : MonoBehaviour
{
	public string Number { get; private set; }

	public void SetNumber(string number)
	{
		Number = number;
	}
}
