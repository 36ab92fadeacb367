/*
 * Drama-only one-time tutorial for the temporary leave button, supplying the TUTORIAL_ID_8 flag
 * and the temporary leave drama.
 */
using Solleren.Griffon.Network;

/// <summary>
/// サブ：一時離脱ボタンのチュートリアル
/// </summary>
public class EVT_Tuto_TemporaryLeave : EVT_Tuto_SubOnlyPlaybackOfDrama
{
	public static string FileName
	{
		get { return nameof(EVT_Tuto_TemporaryLeave); }
	}

	protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
	{
		return ONLY_ONCE_TUTORIAL.TUTORIAL_ID_8;
	}

	protected override int GetDramaID()
	{
		return CharacterDramaConstants.TemporaryLeave;
	}
}
