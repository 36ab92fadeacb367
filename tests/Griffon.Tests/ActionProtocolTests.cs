using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Griffon.Lorlavik;
using Griffon.mission_protocol;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>The action-server protocol on loopback, joined as NetworkManager joins it in offline mode.</summary>
	public class ActionProtocolTests
	{
		static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

		internal static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>The frame as Connection hands it on: the length turned into host order.</summary>
		static byte[] AsReceived(byte[] frame)
		{
			var copy = (byte[])frame.Clone();
			Array.Reverse(copy, 0, 4);
			return copy;
		}

		static void WaitFor(Func<bool> done, Action poll = null)
		{
			var until = DateTime.UtcNow + Timeout;
			while (!done())
			{
				Assert.True(DateTime.UtcNow < until, "timed out");
				poll?.Invoke();
				Thread.Sleep(5);
			}
		}

		[Theory]
		[InlineData(CodecTag.MsgPack)]
		[InlineData(CodecTag.Json)]
		public void CommandsTravelBothWaysAndRaiseTheirEvents(CodecTag codec)
		{
			int port = FreePort();
			var dispatcherServer = new DummyDispatcherServer();
			var dispatcherClient = new DispatcherClient();
			var adapter = new QueuedDispatcher(dispatcherClient.Call);
			Connection serverConn = null;
			SenderServer senderServer = null;
			using (var listener = new Listener(new IPEndPoint(IPAddress.Loopback, port), con =>
			{
				con.StartReceive(e => { }, dispatcherServer.Call);
				senderServer = new SenderServer(con) { Codec = codec };
				serverConn = con;
			}))
			{
				Exception readError = null;
				var client = new Connection("127.0.0.1", port, (Exception e) => readError = e, () => { }, () => { }, adapter.Post);
				WaitFor(() => client.IsConnected && senderServer != null);
				var senderClient = new SenderClient(client) { Codec = codec };

				// client -> server: an array of structs (with a nested struct and an array), then a struct of strings
				uint[] npcArgs = null;
				generate_npcdata_struct[] npcs = null;
				auth_param auth = default(auth_param);
				dispatcherServer.request_generate_npc += (parent, processing, data) => { npcArgs = new[] { parent, processing }; npcs = data; };
				dispatcherServer.response_auth_param += (major, minor, a) => auth = a;
				string debugMessage = null;
				dispatcherServer.ex_debug_command += m => debugMessage = m;
				var position = new vector2_xz_direction { x = 1.5f, z = -2.25f, direction = 90 };
				senderClient.request_generate_npc(7, 2, new[] { new generate_npcdata_struct { monster_masterid = 501, privateflag = new uint[] { 1, 300, 70000 }, position = position } });
				// a character outside the basic plane, as a chat text may hold
				senderClient.ex_debug_command("絵文字\U0001F600");
				senderClient.response_auth_param(210, 1, new auth_param { roomtoken = "room-1", charactertoken = "キャラ\"x\"", characterprimaryid = 42, passcode = "" });
				client.SendQueueFunction();
				WaitFor(() => auth.roomtoken != null);
				Assert.Equal(new uint[] { 7, 2 }, npcArgs);
				Assert.Equal(501u, npcs.Single().monster_masterid);
				Assert.Equal(new uint[] { 1, 300, 70000 }, npcs[0].privateflag);
				Assert.Equal(position, npcs[0].position);
				Assert.Equal(("room-1", "キャラ\"x\"", 42u, ""), (auth.roomtoken, auth.charactertoken, auth.characterprimaryid, auth.passcode));
				Assert.Equal("絵文字\U0001F600", debugMessage);

				// server -> client: a struct, a string and 64-bit values, then an array; raised on PollAll
				object[] moved = null;
				uint[] flags = null;
				dispatcherClient.stage_move += (id, stage, pos, script, start, end) => moved = new object[] { id, stage, pos, script, start, end };
				dispatcherClient.update_privateflag_notify += (id, f) => flags = f;
				senderServer.stage_move(3, 4, position, "event_script", 1000000000000UL, ulong.MaxValue);
				senderServer.update_privateflag_notify(3, new uint[] { 0, 255, 65536, uint.MaxValue });
				serverConn.SendQueueFunction();
				WaitFor(() => flags != null, adapter.PollAll);
				Assert.Equal(new object[] { 3u, 4u, position, "event_script", 1000000000000UL, ulong.MaxValue }, moved);
				Assert.Equal(new uint[] { 0, 255, 65536, uint.MaxValue }, flags);
				Assert.Null(readError);
				client.Dispose();
			}
		}

		[Fact]
		public void FrameHeaderCarriesBigEndianPayloadLengthAndCodec()
		{
			var args = new object[] { "abc" };
			var msgpack = MsgPackEncoder.Encode(args, 1UL);
			var json = JsonEncoder.Encode(args, 1UL, 210UL, 1UL);
			Assert.Equal(new byte[] { 0, 0, 0, (byte)(msgpack.Length - 8), 0, 0, 0, 0 }, msgpack.Take(8));
			Assert.Equal(new byte[] { 0, 0, 0, (byte)(json.Length - 8), 1, 0, 0, 0 }, json.Take(8));
			Assert.Equal("[1,210,1,[\"abc\"]]", System.Text.Encoding.UTF8.GetString(json, 8, json.Length - 8));
			// argCount sends only the first arguments
			Assert.Single(CommandDecoder.Decode(AsReceived(MsgPackEncoder.Encode(new object[] { 1, 2 }, 1u, 9UL))).Args);
		}

		[Fact]
		public void BadFramesAndCodecsAreRefused()
		{
			var frame = AsReceived(MsgPackEncoder.Encode(new object[] { 1 }, 5UL));
			var tooLong = (byte[])frame.Clone();
			tooLong[0]++;
			Assert.Throws<InvalidFrameHeaderException>(() => CommandDecoder.Decode(tooLong));
			Assert.Throws<InvalidFrameHeaderException>(() => CommandDecoder.Decode(new byte[5]));
			var unknown = (byte[])frame.Clone();
			unknown[4] = 7;
			Assert.Throws<UnknownCodecException>(() => CommandDecoder.Decode(unknown));
			var sender = new SenderClient(null) { Codec = (CodecTag)7 };
			Assert.Throws<UnknownCodecException>(() => sender.ex_debug_command("x"));
			// a command nobody handles
			Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => new DispatcherClient().Call(frame));
		}

		// One value for each type the packer writes in a branch of its own.
		public static TheoryData<object> MsgPackValues = new TheoryData<object>
		{
			5, 200u, ulong.MaxValue, long.MinValue, 1.5f, 2.5, true, "short", new object[] { 1, 2 },
		};

		[Theory]
		[MemberData(nameof(MsgPackValues))]
		public void MsgPackPayloadOfEachPackedTypeDecodesBack(object value)
		{
			var frame = MsgPackEncoder.Encode(new[] { value }, 1UL);
			var arg = CommandDecoder.Decode(AsReceived(frame)).Args.Single();
			object back = value switch
			{
				string _ => arg.UnboxString(),
				object[] a => arg.UnboxArray().Select(x => (object)x.UnboxInt()).ToArray(),
				bool _ => arg.UnboxBool(),
				float _ => arg.UnboxFloat(),
				double _ => arg.UnboxDouble(),
				ulong _ => arg.UnboxULong(),
				uint _ => arg.UnboxUInt(),
				long _ => arg.UnboxLong(),
				_ => (object)arg.UnboxInt(),
			};
			Assert.Equal(value, back);
		}

		[Fact]
		public void MsgPackRefusesAValueItHasNoFormFor()
		{
			// a decimal as BoxerTags boxes it: refused, not left out of the argument array that counted it
			Assert.Throws<NotSupportedException>(() => MsgPackEncoder.Encode(new[] { BoxerTag<decimal>.Tag.Box(1.5m) }, 1UL));
		}

		[Fact]
		public void FrameSplitAcrossReadsIsDispatchedWhole()
		{
			int port = FreePort();
			var dispatcherServer = new DummyDispatcherServer();
			var messages = new System.Collections.Concurrent.ConcurrentQueue<string>();
			dispatcherServer.ex_debug_command += messages.Enqueue;
			Exception readError = null;
			using (new Listener(new IPEndPoint(IPAddress.Loopback, port), con => con.StartReceive(e => readError = e, dispatcherServer.Call)))
			using (var raw = new TcpClient())
			{
				raw.Connect(IPAddress.Loopback, port);
				raw.NoDelay = true;
				var stream = raw.GetStream();
				var first = MsgPackEncoder.Encode(new object[] { "first" }, 56462725279940215UL);
				var second = JsonEncoder.Encode(new object[] { "second" }, 56462725279940215UL, 210UL, 1UL);
				var bytes = first.Concat(second).ToArray();
				// inside the length, inside the codec, inside the payload, then the rest with the next frame
				foreach (var (from, to) in new[] { (0, 2), (2, 6), (6, 12), (12, bytes.Length) })
				{
					stream.Write(bytes, from, to - from);
					stream.Flush();
					Thread.Sleep(50);
				}
				WaitFor(() => messages.Count == 2);
				Assert.Equal(new[] { "first", "second" }, messages);
				Assert.Null(readError);
				// the peer resets the connection: the read fails and the error is reported
				raw.Client.Close(0);
				WaitFor(() => readError != null);
			}
		}
	}
}
