// Stand-in for Unity Test Tools' TestResult and TestResultState (an outside editor test runner):
// the types the game's test-runner interfaces name.
namespace UnityTest
{
	public enum TestResultState { Success, Failure }

	public class TestResult
	{
	}
}
