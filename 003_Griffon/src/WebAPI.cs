using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;
using UnityEngine;

/// <summary>
/// The game's access to its API server: the client for the server's URLs, run as coroutines by
/// the object that made it. A task's RPC errors go to RpcExceptionHandler; the client's log lines
/// go to LoggerHandler.
/// </summary>
public class WebAPI
{
	private readonly Func<IEnumerator, Coroutine> startCoroutine;

	/// <summary>The calls, made through the XAsync extensions.</summary>
	public GWAPIInterface Interface { get; private set; }

	/// <summary>The client that talks to the server, also when Interface wraps it.</summary>
	public GWAPI Client { get; private set; }

	public event Action<IEnumerable<RpcException>> RpcExceptionHandler;

	public event Action<string> LoggerHandler;

	public WebAPI(Func<IEnumerator, Coroutine> startCoroutine, string url, string httpsUrl)
	{
		this.startCoroutine = startCoroutine;
		Client = new GWAPI(url, httpsUrl);
		Client.Logger = message =>
		{
			if (LoggerHandler != null)
			{
				LoggerHandler(message);
			}
		};
		Interface = Client;
	}

	/// <summary>Routes the calls through the game's dummy server, which answers those it has logic for and passes the rest on.</summary>
	public void EnableDummyLogic()
	{
		Interface = new GWAPIDummyServer(Client);
	}

	/// <summary>Runs the task; if it fails with RPC errors, they go to RpcExceptionHandler.</summary>
	public void StartTask(Task task)
	{
		task.OnErrorAsOne(errors =>
		{
			List<RpcException> rpcErrors = errors.OfType<RpcException>().ToList();
			if (rpcErrors.Count > 0 && RpcExceptionHandler != null)
			{
				RpcExceptionHandler(rpcErrors);
			}
		});
		startCoroutine(task);
	}
}
