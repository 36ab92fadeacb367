using System.Collections.Generic;

/// <summary>
/// One hate rule of a mob AI: every update time it looks over the living characters and adds to
/// the AI's hate what GetHate gives for each one IsTarget picks.
/// </summary>
public abstract class AIUpdateHateBase
{
	private float updateTime;
	private float elapsedTime;

	protected AIUpdateHateBase(AIBase aiCore)
	{
		AICore = aiCore;
	}

	protected AIBase AICore { get; private set; }

	protected void SetUpdateTime(float time)
	{
		updateTime = time;
		elapsedTime = 0f;
	}

	public void Update(float deltaTime)
	{
		elapsedTime += deltaTime;
		if (elapsedTime < updateTime)
		{
			return;
		}
		elapsedTime = 0f;

		OnReset();
		foreach (KeyValuePair<uint, BattleData> pair in CharaManager.GetInstance().CharacterList)
		{
			BattleData target = pair.Value;
			if (target == null || target.IsDead || !IsTarget(target))
			{
				continue;
			}
			int hate = GetHate(target);
			if (hate != 0)
			{
				AICore.AddHate(target.ObjectID, hate);
			}
		}
	}

	/// <summary>Before each look over the characters (e.g. to follow the facing).</summary>
	protected virtual void OnReset()
	{
	}

	protected abstract bool IsTarget(BattleData target);

	protected abstract int GetHate(BattleData target);
}
