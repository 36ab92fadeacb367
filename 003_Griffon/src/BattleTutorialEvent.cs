using UnityEngine;
using System.Collections;
using Game.Manager;

/// <summary>
/// One battle tutorial event raised by a BattleTutorialRect or BattleTutorialObserve: it plays a
/// character drama and, while the drama is open, holds the player's input and/or the AI if the
/// stage object asks for it.
/// </summary>
public class BattleTutorialEvent : IBattleTutorialEvent
{
	readonly int dramaId;
	readonly int dramaIndex;
	readonly bool isPausePlayer;
	readonly bool isPauseAI;

	/// <summary>
	/// The drama being played; null before StartEvent and after the drama has closed.
	/// </summary>
	IEnumerator playing;

	public BattleTutorialEvent(int dramaId, int dramaIndex, bool isPausePlayer, bool isPauseAI)
	{
		this.dramaId = dramaId;
		this.dramaIndex = dramaIndex;
		this.isPausePlayer = isPausePlayer;
		this.isPauseAI = isPauseAI;
	}

	public virtual void StartEvent()
	{
		if (isPausePlayer)
		{
			BattleScene.PausePlayerInput(true);
		}
		if (isPauseAI)
		{
			CharaManager.GetInstance().PauseAllAI();
		}
		playing = UICharacterDrama.WaitForPlay(dramaId, dramaIndex);
	}

	/// <summary>
	/// Steps the drama one frame; false once its window has closed.
	/// </summary>
	public virtual bool MoveNext()
	{
		if (playing != null && playing.MoveNext())
		{
			return true;
		}
		playing = null;
		return false;
	}

	/// <summary>
	/// Gives back what StartEvent held. A drama still open (the controller was deleted mid-event)
	/// is closed.
	/// </summary>
	public virtual void StopEvent()
	{
		if (playing != null)
		{
			WindowManager.Close(Window.WindowIndex.CharacterDrama);
			playing = null;
		}
		if (isPausePlayer)
		{
			BattleScene.PausePlayerInput(false);
		}
		if (isPauseAI)
		{
			CharaManager.GetInstance().ResumeAllAI();
		}
	}
}
