/*
 * Frames and exchanges length-prefixed messages over a TCP socket, using AsyncEnumerator iterators
 * to run asynchronous reads and writes. Connect (or the public constructors) opens the socket, and
 * ConnectEndCallback then starts Receive, whose Receiving iterator reads one whole message and
 * calls Receive again for the next. Outgoing bytes are only buffered by Send. Each
 * SendQueueFunction call swaps that buffer out and writes it with SendProcess. ThroughputValue
 * instances count received and sent bytes per time window.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;

namespace Griffon.Lorlavik
{
	public class Connection : IDisposable {
		TcpClient tcp;
		NetworkStream ns;

		/// <summary>
		/// Bytes accepted by Send and waiting for SendQueueFunction; it is replaced rather than
		/// cleared on flush, so a write in progress keeps its own list.
		/// </summary>
		List<byte> queuestream;

		System.Action OnDisconnected;

		System.Action<IAsyncResult, System.Exception> ExceptionCallBack;

		public event System.Action<IAsyncResult, System.Exception> SendErrorCallback =
			(ar, e) => {};

		public event System.Action<IAsyncResult, System.Exception> ConnectionErrorCallback =
			(ar, e) => {};

		/// <summary>
		/// Wraps an already connected client: the stream is taken at once, but nothing is read
		/// until StartReceive is called, and OnDisconnected stays unset.
		/// </summary>
		internal Connection(TcpClient peer) {
			tcp = peer;
			queuestream = new List<byte>();
			ns = tcp.GetStream();
			SentBytes = new ThroughputValue();
			ReceivedBytes = new ThroughputValue();
		}
		/// <summary>
		/// The read-error handler is wrapped, so its IAsyncResult argument is always null.
		/// </summary>
		public Connection(string host, int port, Action<IAsyncResult, Exception> onReadError, Action onConnectComplete, Action onDisconnected, Action<byte[]> onReadComplete) {
			OnDisconnected = onDisconnected;
			Connect(host, port, e => onReadError(null, e), onConnectComplete, onReadComplete);
		}

		public Connection(string host, int port, Action<System.Exception> onReadError, Action onConnectComplete, Action onDisconnected, Action<byte[]> onReadComplete) {
			OnDisconnected = onDisconnected;
			Connect(host, port, onReadError, onConnectComplete, onReadComplete);
		}

		public class ThroughputValue
		{
			const int MeasureSpan = 1000;
			ulong nextRefreshTime;
			
			public ThroughputValue()
			{
			}
			
			int _value;
			public int Value {
				get {
					Refresh();
					return _value;
				}
				set {
					Refresh();
					_value = value;
					Total += value;
				}
			}
			
			public int Total { get; private set; }
			
			/// <summary>
			/// Once UnixTime.Now reaches nextRefreshTime, a new window ending MeasureSpan later
			/// starts and the counter drops to 0; e.g. a first access at 5000 sets the end to 6000,
			/// additions before 6000 accumulate, and the first access at or after 6000 zeroes it.
			/// </summary>
			void Refresh()
			{
				if (nextRefreshTime <= UnixTime.Now)
				{
					nextRefreshTime = UnixTime.Now + MeasureSpan;
					_value = 0;
				}
			}
		}

		public ThroughputValue SentBytes { get; private set; }
		public ThroughputValue ReceivedBytes { get; private set; }

		~Connection() { Dispose(false); }

		public void StartReceive(Action<IAsyncResult, System.Exception> onReadError, Action<byte[]> onReadComplete) {
			Receive(e => onReadError(null, e), onReadComplete);
		}

		public void StartReceive(Action<System.Exception> onReadError, Action<byte[]> onReadComplete) {
			Receive(onReadError, onReadComplete);
		}

		Action m_onConnectComplete;
		Action<System.Exception> m_onReadError;
		Action m_onDisconnected;
		Action<byte[]> m_onReadComplete;

		/// <summary>
		/// Connected is checked before EndConnect, so a failed connect calls no EndConnect and goes
		/// to ConnectionErrorCallback, not the read-error handler. On success the stream is fetched
		/// before the connect handler runs and the receive loop starts.
		/// </summary>
		void ConnectEndCallback(IAsyncResult result) {
			if (tcp.Connected) {
				tcp.EndConnect(result);
				ns = tcp.GetStream();
				if (m_onConnectComplete != null)
					m_onConnectComplete();

				Receive(m_onReadError, m_onReadComplete);
			} else {
				ConnectionErrorCallback(null, new System.Exception("Connect Error."));
			}
		}

		/// <summary>
		/// Does nothing while connected; otherwise resets the send queue and counters and stores
		/// the handlers that ConnectEndCallback will need.
		/// </summary>
		public void Connect(string host, int port, Action<System.Exception> onReadError, Action onConnectComplete, Action<byte[]> onReadComplete) {
			if (IsConnected)
				return;

			queuestream = new List<byte>();

			SentBytes = new ThroughputValue();
			ReceivedBytes = new ThroughputValue();

			tcp = new TcpClient();

			m_onReadError = onReadError;
			m_onConnectComplete = onConnectComplete;
			m_onReadComplete = onReadComplete;

			tcp.BeginConnect(host, port, ConnectEndCallback, this);
		}

		void Receive(Action<System.Exception> onReadError, Action<byte[]> onReadComplete) {
			if (IsConnected && ns != null && ns.CanRead) {
				var ae = new AsyncEnumerator();
				ae.BeginExecute(Receiving(ae, this, OnDisconnected, onReadError, onReadComplete), ar => {
						var _ae = (AsyncEnumerator) ar.AsyncState;
						_ae.EndExecute(ar);
						}, ae);
			} else {
				onReadError(new System.Exception("NetworkStream can't read."));
			}
		}

		static System.Collections.Generic.IEnumerator<int> Receiving(AsyncEnumerator ae, Connection conn, System.Action onDisconnected, Action<System.Exception> onReadError, Action<byte[]> onReadComplete) {
			// Holds the 8-byte header followed by the body; it starts at 65536 bytes and only
			// grows.
			var workBuff = new byte[65535+1];

			var offset = 0;
			var size = 0;
			do {
				try {
					// Before the header is parsed size is 0, so up to 8 bytes are requested;
					// afterwards exactly the rest of the message. E.g. with size 5 and offset 8, 5
					// more bytes are asked for.
					var length = size + 8 - offset;

					conn.ns.BeginRead(workBuff, offset, length, ae.End (), null);
				} catch (IOException e) {
					SocketException se = (SocketException) e.InnerException;
					// 10035 : WOULDBLOCK
					if (se != null && (se.ErrorCode == 10035)) {
					} else {
						onReadError(e);
						yield break;
					}
				} catch (ObjectDisposedException) {
					onDisconnected();
					yield break;
				} catch (Exception e) {
					onReadError(e);
					yield break;
				}

				yield return 1;

				int byteLength = 0;
				try {
					byteLength = conn.ns.EndRead(ae.DequeueAsyncResult());
					offset += byteLength;
				} catch (ObjectDisposedException) {
					onDisconnected();
					yield break;
				} catch (Exception e) {
					onReadError(e);
					yield break;
				}

				if (byteLength == 0) {
					onReadError(new System.Exception("Disconnected (Remote host closed socket)."));
					yield break;
				}

				// The first 4 header bytes are a big-endian length, reversed in place so that
				// BitConverter reads them on a little-endian host.
				if (size == 0 && offset >= 4) {
					System.Array.Reverse(workBuff, 0, 4);

					size = BitConverter.ToInt32(workBuff, 0);
					if (size < 0 || size > int.MaxValue - 8) {
						onReadError(new System.Exception("Invalid message length."));
						yield break;
					}
					if (workBuff.Length < size + 8)
						System.Array.Resize(ref workBuff, size + 8);

					yield return 0;
				}

			} while (size + 8 > offset);

			// The callback gets the whole buffer, including the header with its reversed length
			// bytes and any unused capacity, so the receiver must take the length from the header.
			if (size > 0)
				onReadComplete(workBuff);

			conn.ReceivedBytes.Value += offset;

			// Each message gets a fresh enumerator and buffer; reading continues this way until an
			// error or disconnect ends the chain.
			conn.Receive(onReadError, onReadComplete);
		}

		public void Dispose() {
			Dispose(true);
		}

		/// <summary>
		/// Setting tcp to null makes IsConnected false; the finalizer runs the same steps.
		/// </summary>
		void Dispose(bool disposing) {
			if (ns != null)
				ns.Close();
			if (tcp != null)
				tcp.Close();

			tcp = null;

			lock (queuestream) {
				queuestream.Clear();
			}
		}

		public void Close() {
			Dispose();
			OnDisconnected();
		}

		public bool IsConnected {
			get {
				return tcp != null && tcp.Connected && ns != null;
			}
		}

		public bool IsCanSend {
			get {
				return IsConnected && ns != null && ns.CanWrite;
			}
		}

		/// <summary>
		/// Only queues the bytes; nothing is written until SendQueueFunction runs, the callback is
		/// not used, and data is dropped when IsCanSend is false.
		/// </summary>
		public void Send(byte[] stream, Action<IAsyncResult, Exception> callback) {
			if (!IsCanSend)
				return;

			queuestream.AddRange(stream);
		}

		public void SendQueueFunction() {
			if (!IsCanSend)
				return;

			if (queuestream.Count == 0)
				return;

			var ae = new AsyncEnumerator<int>();
			// Taking the list and installing a new one lets Send keep queueing while this batch is
			// written.
			var _queuestream = queuestream;
			queuestream = new List<byte>();

			ae.BeginExecute(SendProcess(ae, this, _queuestream, OnDisconnected, SendErrorCallback), ar => {
					var _ae = (AsyncEnumerator) ar.AsyncState;
					_ae.EndExecute(ar);
					}, ae);
		}

		static System.Collections.Generic.IEnumerator<int> SendProcess(AsyncEnumerator<int> ae, Connection conn, List<byte> stream, System.Action onDisconnected, System.Action<IAsyncResult, Exception> errorCallback) {
			try {
				conn.ns.BeginWrite(stream.ToArray(), 0, stream.Count, ae.End(), null);
			} catch (IOException e) {
				SocketException se = (SocketException) e.InnerException;

				// 10035 : WOULDBLOCK
				if (se != null && (se.ErrorCode == 10035)) {
				} else {
					errorCallback(null, e);
					yield break;
				}
			} catch (ObjectDisposedException) {
				onDisconnected();
				yield break;
			} catch (Exception e) {
				errorCallback(null, e);
				yield break;
			}

			yield return 1;

			try {
				conn.ns.EndWrite(ae.DequeueAsyncResult());
			} catch (ObjectDisposedException) {
				onDisconnected();
				yield break;
			} catch (Exception e) {
				errorCallback(null, e);
				yield break;
			}

			// Counted only after EndWrite succeeds.
			conn.SentBytes.Value += stream.Count;
		}
	}
}
