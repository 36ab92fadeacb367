using System;
using System.Collections.Generic;
using System.Threading;
using Solleren.Griffon.Network;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>Part 003's core: the game's WebAPI over the 004 client, run by a behaviour's coroutines against the loopback API server.</summary>
	public class CoreTests : EngineTest, IDisposable
	{
		sealed class Runner : MonoBehaviour { }

		readonly NetworkApiTests.ApiServer _server = new NetworkApiTests.ApiServer();

		public new void Dispose() { _server.Dispose(); base.Dispose(); }

		// As NetworkManager sets it up: made with the owner's StartCoroutine, handlers attached, dummy logic on.
		WebAPI MakeWebAPI(List<RpcException> reported, List<string> log)
		{
			var web = new WebAPI(new GameObject("main").AddComponent<Runner>().StartCoroutine, _server.Url, null);
			web.RpcExceptionHandler += errors => reported.AddRange(errors);
			web.LoggerHandler += log.Add;
			web.EnableDummyLogic();
			return web;
		}

		static void RunUntilDone(Solleren.IteratorTasks.Task task)
		{
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return task.IsDone; }, 5000));
		}

		[Fact]
		public void StartedTaskReachesTheServerWithTheSessionTokenThroughTheDummyLogic()
		{
			_server.Answers["/v1/common/banners"] = (200, "{\"bannerInfos\":[]}");
			var reported = new List<RpcException>();
			var log = new List<string>();
			var web = MakeWebAPI(reported, log);
			web.Client.SessionToken = "tok";

			var task = web.Interface.BannersAsync(1);
			web.StartTask(task);
			RunUntilDone(task);

			Assert.True(task.IsCompleted);
			Assert.Equal("Bearer tok", Assert.Single(_server.Requests).authorization);
			Assert.Contains(log, line => line.StartsWith("Banners responded"));
			Assert.Empty(reported);
		}

		[Fact]
		public void RpcErrorOfAStartedTaskGoesToTheHandler()
		{
			_server.Answers["/v1/common/banners"] = (200, "{\"rpcError\":{\"errorType\":\"RESTART\",\"message\":\"maintenance\",\"targetScene\":null}}");
			var reported = new List<RpcException>();
			var web = MakeWebAPI(reported, new List<string>());

			var task = web.Interface.BannersAsync(1);
			web.StartTask(task);
			RunUntilDone(task);

			var error = Assert.Single(reported);
			Assert.Equal(("RESTART", "maintenance"), (error.ErrorType, error.Message));
		}
	}
}
