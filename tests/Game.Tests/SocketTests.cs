/*
 * Runs TCPSocket and HTTPSocket against LocalTcpServer instances, either echoing or sending a
 * scripted reply. Reply sends a response in separate, paused writes so the client gets it across
 * several reads. Fetch sends one GET on a given HTTPSocket and collects DATA bodies until the
 * expected count arrives, then removes its listener so the same socket can be used for the next
 * server.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Spark;
using Xunit;

namespace Game.Tests
{
	public class SocketTests : LuaScene
	{
		[Fact]
		public void LuaSocketConnectsSendsGetsItsDataBackAndCloses()
		{
			using (var server = new LocalTcpServer(LocalTcpServer.Echo))
			{
				// The data handler closes the socket, so the script prints connected true, then
				// data, then closed false.
				var output = RunMainUntil(@"function main(app)
					local socket = Spark.TCPSocket()
					socket:AddEventListener('connectSuccess', function()
						print('connected', socket.connected)
						socket:Send('hello', 0, 5)
					end, 0)
					socket:AddEventListener('data', function()
						print('data')
						socket:Close()
						print('closed', socket.connected)
					end, 0)
					socket:Connect('127.0.0.1', " + server.port + @")
				end", "closed");
				Assert.Contains("connected\ttrue\ndata\nclosed\tfalse\n", output);
			}
		}

		[Fact]
		public void ANewConnectionAfterCloseStaysOpen()
		{
			using (var server = new LocalTcpServer(LocalTcpServer.Echo))
			{
				var socket = new TCPSocket();
				var events = new List<string>();
				var received = new StringBuilder();
				foreach (var type in new[] { SocketEvent.CONNECT_SUCCESS, SocketEvent.CLOSE, SocketEvent.CONNECT_FAILED })
					socket.AddEventListener(type, e => events.Add(e.type), 0);
				socket.AddEventListener<SocketEvent>(SocketEvent.DATA, e => received.Append(Encoding.UTF8.GetString(e.data.GetBytes())), 0);
				// Three connect-and-close rounds come first; the fourth connection must still be
				// open after 200 ms and three frames, with no CLOSE event, and its data must still
				// be echoed.
				for (int round = 0; round < 3; round++)
				{
					socket.Connect("127.0.0.1", server.port);
					FramesUntil(() => socket.connected);
					socket.Close();
				}
				socket.Connect("127.0.0.1", server.port);
				FramesUntil(() => socket.connected);
				Thread.Sleep(200);
				Frames(3);
				Assert.True(socket.connected);
				Assert.DoesNotContain(SocketEvent.CLOSE, events);
				socket.Send(Encoding.UTF8.GetBytes("still here"), 0, 10);
				FramesUntil(() => received.ToString() == "still here");
				socket.Close();
			}
		}

		static void Reply(NetworkStream stream, params string[] parts)
		{
			var buffer = new byte[1024];
			// Reads one request of up to 1024 bytes before answering.
			stream.Read(buffer, 0, buffer.Length);
			foreach (var part in parts)
			{
				var bytes = Encoding.ASCII.GetBytes(part);
				stream.Write(bytes, 0, bytes.Length);
				stream.Flush();
				// The pause after each flushed part keeps the parts from arriving in a single
				// read.
				Thread.Sleep(30);
			}
		}

		static List<string> Fetch(HTTPSocket socket, int port, int count)
		{
			var bodies = new List<string>();
			// Each DATA event records its body and the Content-Length header seen at that moment;
			// a chunked reply has no such header, so nothing follows the space.
			Action<SocketEvent> onData = e => bodies.Add(Encoding.ASCII.GetString(e.data.GetBytes()) + " " + socket.responseHeaders["Content-Length"]);
			socket.AddEventListener<SocketEvent>(SocketEvent.DATA, onData, 0);
			socket.ConnectAndSend("127.0.0.1", port, "GET / HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
			FramesUntil(() => bodies.Count == count);
			socket.RemoveEventListener<SocketEvent>(SocketEvent.DATA, onData);
			return bodies;
		}

		[Fact]
		public void HttpSocketReadsContentLengthAndChunkedRepliesSplitAcrossReadsOneConnectionAfterAnother()
		{
			var socket = new HTTPSocket();
			// The header name is split across two writes and the body is split after "hello".
			using (var server = new LocalTcpServer(s => Reply(s, "HTTP/1.1 200 OK\r\nContent-Len", "gth: 11\r\nX-Other: 1\r\n\r\nhello", " world")))
			{
				Assert.Equal(new[] { "hello world 11" }, Fetch(socket, server.port, 1));
			}
			// The chunk sizes are hex: 5 for "hello" and 1a (26) for the alphabet, with "1a"
			// itself split between writes; each chunk arrives as its own DATA event.
			using (var server = new LocalTcpServer(s => Reply(s, "HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n5\r\nhel",
				"lo\r\n1", "a\r\nabcdefghijklmnopqrstuvwxyz\r\n0\r\n\r\n")))
			{
				Assert.Equal(new[] { "hello ", "abcdefghijklmnopqrstuvwxyz " }, Fetch(socket, server.port, 2));
			}
			// The same HTTPSocket object is used for a third server after the two earlier replies.
			using (var server = new LocalTcpServer(s => Reply(s, "HTTP/1.1 200 OK\r\nContent-Length: 3\r\n\r\nbye")))
			{
				Assert.Equal(new[] { "bye 3" }, Fetch(socket, server.port, 1));
			}
			socket.Close();
		}
	}
}
