using System;
using UnityEngine;

namespace Griffon.Tests
{
	/// <summary>Base of the tests that drive the engine stand-in: each test starts a fresh player.</summary>
	public abstract class EngineTest : IDisposable
	{
		protected EngineTest()
		{
			Debug.WriteToConsole = false;
			EngineLoop.Reset();
			Debug.Lines.Clear();
		}

		public void Dispose() { EngineLoop.Reset(); }
	}
}
