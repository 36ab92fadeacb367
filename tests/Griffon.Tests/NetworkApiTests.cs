using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>The game's API calls, made as 003 makes them (XAsync, then the task run as a coroutine), against a JSON server on loopback.</summary>
	public class NetworkApiTests : EngineTest, IDisposable
	{
		sealed class Runner : MonoBehaviour { }

		// Stand-in of the game's API server: answers each path with a fixed status and JSON text, and keeps what it was sent.
		internal sealed class ApiServer : IDisposable
		{
			readonly HttpListener _listener = new HttpListener();
			public readonly ConcurrentDictionary<string, (int status, string json)> Answers = new ConcurrentDictionary<string, (int, string)>();
			public readonly RequestLog Requests = new RequestLog();
			public readonly string Url;
			readonly string _host;

			/// <summary>On a free loopback port, or on localhost:<paramref name="port"/> (the game's LocalServer access point is localhost:3000);
			/// given a <paramref name="host"/> name the code names, on a free port that the engine's host table points that name at while it runs.</summary>
			public ApiServer(int port = 0, string host = null)
			{
				Url = port == 0 ? "http://127.0.0.1:" + ActionProtocolTests.FreePort() : "http://localhost:" + port;
				_listener.Prefixes.Add((host == null ? Url : "http://+:" + new Uri(Url).Port) + "/");
				_listener.Start();
				if ((_host = host) != null) lock (WWW.Hosts) WWW.Hosts[host] = new IPEndPoint(IPAddress.Loopback, new Uri(Url).Port);
				new Thread(Serve) { IsBackground = true }.Start();
			}

			void Serve()
			{
				while (_listener.IsListening)
				{
					// A test that ends closes the listener under a request waited for or still being answered.
					try
					{
						HttpListenerContext context = _listener.GetContext();
						string body = new StreamReader(context.Request.InputStream).ReadToEnd();
						Requests.Add((context.Request.Url.AbsolutePath, body, context.Request.Headers["Authorization"]));
						(int status, string json) answer = Answers.TryGetValue(context.Request.Url.AbsolutePath, out var a) ? a : (404, "");
						byte[] bytes = Encoding.UTF8.GetBytes(answer.json);
						context.Response.StatusCode = answer.status;
						context.Response.OutputStream.Write(bytes, 0, bytes.Length);
						context.Response.Close();
					}
					catch (HttpListenerException) { return; }
					catch (ObjectDisposedException) { return; }
				}
			}

			/// <summary>What the server was sent, added on its own thread: the tests read a copy taken under the lock.</summary>
			internal sealed class RequestLog : IEnumerable<(string path, string body, string authorization)>
			{
				readonly List<(string path, string body, string authorization)> _list = new List<(string, string, string)>();
				public void Add((string, string, string) request) { lock (_list) _list.Add(request); }
				public void Clear() { lock (_list) _list.Clear(); }
				public int Count { get { lock (_list) return _list.Count; } }
				public (string path, string body, string authorization) this[int index] { get { lock (_list) return _list[index]; } }
				public IEnumerator<(string path, string body, string authorization)> GetEnumerator() { lock (_list) return _list.ToList().GetEnumerator(); }
				IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
			}

			public void Dispose()
			{
				if (_host != null) lock (WWW.Hosts) WWW.Hosts.Remove(_host);
				_listener.Close();
			}
		}

		readonly ApiServer _server = new ApiServer();

		public new void Dispose() { _server.Dispose(); base.Dispose(); }

		static T Run<T>(T task) where T : Task
		{
			new GameObject("web").AddComponent<Runner>().StartCoroutine(task);
			Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(1); return task.IsDone; }, 5000));
			return task;
		}

		static Exception OnlyError(Task task)
		{
			Assert.False(task.IsCompleted);
			return Assert.Single(task.Error.Exceptions);
		}

		[Fact]
		public void CallReachesTheServerAndTheAnswerArrivesTyped()
		{
			_server.Answers["/v1/rooms/search/"] = (200, "{\"roomInfos\":[{\"id\":7,\"name\":\"hall\",\"allianceCode\":null,\"member1Id\":12,\"isValidPotential\":true},{\"id\":8}]}");
			var api = new GWAPI(_server.Url, null) { SessionToken = "tok" };

			var task = Run(api.SearchRoomsAsync(new List<int> { 1, 2 }, new List<int>(), null));

			Assert.True(task.IsCompleted);
			var sent = Assert.Single(_server.Requests);
			Assert.Equal("Bearer tok", sent.authorization);
			Assert.Equal("{\"quest_codes\":[1,2],\"room_states\":[]}", sent.body);
			List<RoomInfo> rooms = task.Result.RoomInfos;
			Assert.Equal(new[] { 7, 8 }, rooms.Select(r => r.Id));
			Assert.Equal("hall", rooms[0].Name);
			Assert.Null(rooms[0].AllianceCode);
			Assert.Equal(12, rooms[0].Member1Id);
			Assert.True(rooms[0].IsValidPotential);
			Assert.Null(rooms[1].Name);
			Assert.Null(rooms[1].Member1Id);
		}

		[Fact]
		public void RpcErrorAnswerFailsTheTaskWithRpcException()
		{
			_server.Answers["/v1/common/banners"] = (200, "{\"rpcError\":{\"errorType\":\"TRANSITION\",\"message\":\"gone\",\"targetScene\":\"TitleScene\"}}");
			IEnumerable<Exception> reported = null;

			var task = Run(new GWAPI(_server.Url, null).BannersAsync(1));
			task.OnErrorAsOne(errors => reported = errors);

			var error = Assert.IsType<RpcException>(OnlyError(task));
			Assert.Equal(("TRANSITION", "gone", "TitleScene"), (error.ErrorType, error.Message, error.TargetScene));
			Assert.Same(error, Assert.Single(reported));
		}

		[Fact]
		public void TransportFailureReportsRestart()
		{
			_server.Answers["/v1/common/banners"] = (500, "");

			var task = Run(new GWAPI(_server.Url, null).BannersAsync(1));

			Assert.Equal(GWAPI.RESTART, Assert.IsType<RpcException>(OnlyError(task)).ErrorType);
		}

		[Fact]
		public void DummyServerLogicAnswersInsteadOfHttp()
		{
			var dummy = new GWAPIDummyServer(new GWAPI(_server.Url, null));
			dummy.GetTokenLogic = request => Answer(request);

			var task = Run(dummy.GetTokenAsync("account", "os", "model", GWAPI.CONTRACT_HASH, 1));

			Assert.Equal("session-for-account", task.Result.SessionToken);
			Assert.Empty(_server.Requests);
		}

		static IEnumerator Answer(GWAPIDummyServer.GetTokenRequest request)
		{
			yield return null;
			request.Success(new GetTokenResponse { SessionToken = "session-for-" + request.AccountToken });
		}

		[Fact]
		public void CancelledTaskSendsNothingAndFails()
		{
			var task = new GWAPI(_server.Url, null).BannersAsync(1);
			task.Cancellation.Cancel();

			Run(task);

			Assert.IsType<OperationCanceledException>(OnlyError(task));
			Assert.Empty(_server.Requests);
		}

		static IEnumerator Steps(Action<int> success, int steps, Exception error)
		{
			for (int i = 0; i < steps; ++i) yield return null;
			if (error != null) throw error;
			success(steps);
		}

		[Fact]
		public void TaskCompletesOnceWithItsResultAndLateHandlersRunAtOnce()
		{
			var task = new Task<int>(success => Steps(success, 2, null));
			int completions = 0, errors = 0;
			task.OnComplete(t => completions++).OnErrorAsOne(e => errors++);

			while (task.MoveNext()) Assert.Equal(0, completions);
			Assert.False(task.MoveNext());

			Assert.True(task.IsCompleted);
			Assert.Equal(2, task.Result);
			Assert.Equal((1, 0), (completions, errors));
			task.OnComplete(t => completions++);
			Assert.Equal(2, completions);
		}

		[Fact]
		public void ErrorInTheRoutineFailsTheTaskAndRunsBothHandlers()
		{
			var thrown = new InvalidOperationException("broken");
			var task = new Task<int>(success => Steps(success, 1, thrown));
			bool completed = false;
			IEnumerable<Exception> reported = null;
			task.OnComplete(t => completed = true).OnErrorAsOne(e => reported = e);

			while (task.MoveNext()) { }

			Assert.True(task.IsDone);
			Assert.Same(thrown, OnlyError(task));
			Assert.True(completed);
			Assert.Same(thrown, Assert.Single(reported));
		}

		[Fact]
		public void ContinuationRunsOnlyAfterSuccess()
		{
			int started = 0;
			Func<Task> next = () => { started++; return new Task<int>(success => Steps(success, 1, null)); };

			Task chained = new Task<int>(success => Steps(success, 1, null)).ContinueWithTask(next);
			while (chained.MoveNext()) { }
			Assert.True(chained.IsCompleted);
			Assert.Equal(1, started);

			var thrown = new InvalidOperationException();
			Task failed = new Task<int>(success => Steps(success, 1, thrown)).ContinueWithTask(next);
			while (failed.MoveNext()) { }
			Assert.Same(thrown, OnlyError(failed));
			Assert.Equal(1, started);
		}
	}
}
