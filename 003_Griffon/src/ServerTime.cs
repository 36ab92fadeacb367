using System;
using Game.Manager;
using UnityEngine;

/// <summary>
/// The action server's clock, kept by ping and pong over the connection: the client pings once a
/// second with its own time and sets the server time from the pong; the server's pings are
/// answered. Times are in milliseconds; PingPongTime and NoResponseTime in seconds.
/// </summary>
public class ServerTime : IDisposable
{
	private const float PingInterval = 1f;

	// server time minus the client's own clock, in milliseconds
	private long offset;
	private float sincePing;

	/// <summary>The server's time now, in milliseconds.</summary>
	public ulong Now
	{
		get { return (ulong)((long)Griffon.UnixTime.Now + offset); }
	}

	/// <summary>The round trip of the last ping, in seconds.</summary>
	public float PingPongTime { get; private set; }

	/// <summary>Seconds since the server last answered.</summary>
	public float NoResponseTime { get; private set; }

	public void Initialize()
	{
		NetworkManager.GetInstance().GetReceiver().pong_down += OnPong;
		NetworkManager.GetInstance().GetReceiver().ping_down += OnPing;
		Reset();
	}

	public void Dispose()
	{
		NetworkManager.GetInstance().GetReceiver().pong_down -= OnPong;
		NetworkManager.GetInstance().GetReceiver().ping_down -= OnPing;
	}

	/// <summary>A new connection: nothing is owed yet.</summary>
	public void Reset()
	{
		NoResponseTime = 0f;
		sincePing = PingInterval;
	}

	/// <summary>Called each frame while connected: counts the silence and pings when it is time.</summary>
	public void Update()
	{
		NoResponseTime += Time.deltaTime;
		sincePing += Time.deltaTime;
		if (sincePing >= PingInterval && NetworkManager.GetInstance().GetSender() != null)
		{
			sincePing = 0f;
			NetworkManager.GetInstance().GetSender().ping_up(Griffon.UnixTime.Now);
		}
	}

	/// <summary>Takes the given time, in milliseconds, as the server's time now.</summary>
	public void SetNowServerTime(ulong now)
	{
		offset = (long)now - (long)Griffon.UnixTime.Now;
	}

	private void OnPong(ulong clientTime, ulong serverTime)
	{
		ulong roundTrip = Griffon.UnixTime.Now - clientTime;
		PingPongTime = roundTrip / 1000f;
		SetNowServerTime(serverTime + roundTrip / 2);
		NoResponseTime = 0f;
	}

	private void OnPing(ulong clientTime, ulong serverTime)
	{
		NoResponseTime = 0f;
		NetworkManager.GetInstance().GetSender().pong_up(serverTime, Griffon.UnixTime.Now);
	}
}
