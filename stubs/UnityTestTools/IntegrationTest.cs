// Stand-in for Unity Test Tools' IntegrationTest (an outside editor test runner): a test scene
// reports its result through it; here the result is logged.
using UnityEngine;

public static class IntegrationTest
{
	public static void Pass(GameObject go)
	{
		Debug.Log("IntegrationTest passed: " + (go == null ? "" : go.name));
	}
}
