// Stand-in for UnityEngine.WWW (Unity engine): an HTTP request sent with System.Net.Http when it is
// made (a POST when it has a body, else a GET), whose isDone, error and text can be read each
// frame from the frame after it is made, as in Unity (a URL without a scheme goes over http); a coroutine that yields it waits until it is done. An asset bundle request downloads
// nothing and gives an empty bundle. Hosts: a host table, like a hosts file, that only a test sets (a
// host name -> a loopback endpoint), used when a request connects; names not in it resolve as usual.
// Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		/// <summary>Host name -> the endpoint a request to it connects to (set by tests only).</summary>
		public static readonly Dictionary<string, IPEndPoint> Hosts = new Dictionary<string, IPEndPoint>();
		static readonly HttpClient s_client = new HttpClient(new SocketsHttpHandler { ConnectCallback = Connect });
		readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
		readonly System.Threading.Tasks.Task<(string text, string error)> m_request;
		readonly int m_frame = Time.frameCount;

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			// A URL without a scheme (e.g. "localhost:3000/v1/...") is sent over http.
			if (!url.Contains("://")) url = "http://" + url;
			var message = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			if (postData != null) message.Content = new ByteArrayContent(postData);
			if (headers != null)
				foreach (var h in headers)
					if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value) && message.Content != null)
						message.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
			m_request = Send(message);
		}

		static async System.Threading.Tasks.ValueTask<Stream> Connect(SocketsHttpConnectionContext context, CancellationToken token)
		{
			EndPoint endPoint = context.DnsEndPoint;
			lock (Hosts)
				if (Hosts.TryGetValue(context.DnsEndPoint.Host, out IPEndPoint mapped)) endPoint = mapped;
			var socket = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
			try
			{
				await socket.ConnectAsync(endPoint, token).ConfigureAwait(false);
				return new NetworkStream(socket, true);
			}
			catch
			{
				socket.Dispose();
				throw;
			}
		}

		async System.Threading.Tasks.Task<(string, string)> Send(HttpRequestMessage message)
		{
			try
			{
				using (HttpResponseMessage response = await s_client.SendAsync(message, m_cancel.Token).ConfigureAwait(false))
				{
					string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
				}
			}
			catch (Exception e)
			{
				return ("", e.Message);
			}
		}

		/// <summary>As in Unity, an answer is read no earlier than the frame after the one that made the request.</summary>
		public bool isDone { get { return m_request.IsCompleted && Time.frameCount != m_frame; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		/// <summary>Null unless the request failed (no answer, or an HTTP error status).</summary>
		public string error { get { return isDone ? m_request.Result.error : null; } }
		public string text { get { return isDone ? m_request.Result.text : ""; } }
		public override bool keepWaiting { get { return !isDone; } }

		/// <summary>Stops a request still under way.</summary>
		public void Dispose() { if (!isDone) m_cancel.Cancel(); }

		/// <summary>Decodes %xx escapes (and + as a space) in a URL part.</summary>
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }

		WWW(AssetBundle bundle)
		{
			m_request = System.Threading.Tasks.Task.FromResult(("", (string)null));
			m_frame = -1;
			assetBundle = bundle;
		}

		/// <summary>Asset bundles are not downloaded: the request is done at once and holds an empty bundle.</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(new AssetBundle()); }

		public AssetBundle assetBundle { get; private set; }

		public ThreadPriority threadPriority { get; set; }

		public WWW(string url) : this(url, null, null) { }

		/// <summary>Images are not decoded: always null, as for a failed download.</summary>
		public Texture2D texture { get { return null; } }
	}
}
