/*
 * Abstract base for one-time tutorials that only play a drama: creation sets the subclass flag's
 * During and plays GetDramaID from 0, and completion or a /cancel line requests the flag update,
 * deleting itself in that callback. Deletion clears During, and returning to the title also
 * deletes it. Subclasses supply only the flag enum and the drama ID.
 */
using Solleren.Griffon.Network;
using Griffon.Models;

/// <summary>
/// チュートリアルウィンドウは表示せず、ドラマの再生のみ行うチュートリアル
/// 	しかも再生した後はもう展開されない.
/// </summary>
public abstract class EVT_Tuto_SubOnlyPlaybackOfDrama : EventScriptBase
{
	protected abstract ONLY_ONCE_TUTORIAL GetTutorialEnum();
	protected abstract int GetDramaID();

	protected TutorialProgressionModel.InitialFlag GetInitialFlag()
	{
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		return tpm.GetFlag(GetTutorialEnum());
	}

	public override void OnCreate()
	{
		base.OnCreate();

		GetInitialFlag().During = true;
		StartCoroutine(PlayCharacterDrama(GetDramaID(), 0, () =>
		{
			EndTutorail();
		}));
	}

	protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
	{
		if (word.StartsWith("/cancel") == true)
		{
            EndTutorail();
			return true;
		}

		return false;
	}

	private void EndTutorail()
	{
		TutorialProgressionModel tpm = TutorialProgressionModel.Get();
		tpm.RequestTutorialFlagUpdate(GetTutorialEnum(), () =>
		{
			DeleteThis();
		});
	}

	public override void OnDeleteThis()
	{
		GetInitialFlag().During = false;

		base.OnDeleteThis();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		if (IsWaitingDelete)
		{
			return false;
		}

		switch (id)
		{
			case ScriptEventID.Scene_Enter_Title:
				DeleteThis();
				break;
		}

		return false;
	}
}
