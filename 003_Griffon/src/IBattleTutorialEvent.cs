/// <summary>
/// Tutorial event with start and stop calls and a step method, MoveNext, that returns a bool.
/// </summary>
public interface IBattleTutorialEvent
{
	void StartEvent();
	bool MoveNext();
	void StopEvent();
}
