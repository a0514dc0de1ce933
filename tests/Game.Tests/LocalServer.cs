/*
 * Provides loopback HTTP and TCP servers for the tests. LocalHttpServer reads each request body in
 * full and adds the request to the requests queue before its handler runs. It then answers on a
 * separate task, so tests can see requests while a slow handler still runs. LocalTcpServer counts
 * connections and runs its handler on each accepted stream. Dispose stops the listener; the accept
 * that is waiting then fails and the loop returns.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Game.Tests
{
	/// <summary>A plain HTTP server on 127.0.0.1 and a free port; it records each request and answers with a handler.</summary>
	public sealed class LocalHttpServer : IDisposable
	{
		/// <summary>
		/// One recorded request. query comes from Uri.Query, so it keeps its leading "?", which the
		/// tests compare against.
		/// </summary>
		public sealed class Request
		{
			public string method, path, query;
			public WebHeaderCollection headers;
			public byte[] body;
		}

		readonly HttpListener m_Listener = new HttpListener();
		/// <summary>
		/// A concurrent queue, because the accept loop adds to it on a pool thread while tests read
		/// it from theirs.
		/// </summary>
		public readonly ConcurrentQueue<Request> requests = new ConcurrentQueue<Request>();
		public readonly string url;

		public LocalHttpServer(Action<Request, HttpListenerResponse> handler) : this(FreePort(), handler)
		{
		}

		public LocalHttpServer(int port, Action<Request, HttpListenerResponse> handler)
		{
			// HttpListener prefixes must end in "/", and this one matches every path on the port.
			url = "http://127.0.0.1:" + port + "/";
			m_Listener.Prefixes.Add(url);
			m_Listener.Start();
			Task.Run(async () =>
			{
				while (m_Listener.IsListening)
				{
					HttpListenerContext context;
					try
					{
						// Any failure of the accept, as when Dispose stops the listener, ends the
						// loop.
						context = await m_Listener.GetContextAsync();
					}
					catch (Exception)
					{
						return;
					}
					var body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					var request = new Request
					{
						method = context.Request.HttpMethod,
						path = context.Request.Url.AbsolutePath,
						query = context.Request.Url.Query,
						headers = (WebHeaderCollection)context.Request.Headers,
						body = body.ToArray()
					};
					requests.Enqueue(request);
					// The handler runs on its own task so the loop can accept the next request
					// meanwhile. The response is closed after the handler returns, and handler
					// exceptions are swallowed.
					_ = Task.Run(() =>
					{
						try
						{
							handler(request, context.Response);
							context.Response.Close();
						}
						catch (Exception)
						{
						}
					});
				}
			});
		}

		public static int FreePort()
		{
			// Binding port 0 lets the system pick a free port, which is read back before the probe
			// is stopped.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public static void Write(HttpListenerResponse response, byte[] body, int status = 200)
		{
			response.StatusCode = status;
			// The length is set before writing so the reply goes out with a fixed length. The
			// accept loop closes the response after the handler returns.
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}

		public void Dispose()
		{
			m_Listener.Stop();
			m_Listener.Close();
		}
	}

	/// <summary>A TCP server on 127.0.0.1 that runs a handler on each connection.</summary>
	public sealed class LocalTcpServer : IDisposable
	{
		readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
		public readonly int port;
		public int connections;

		public LocalTcpServer(Action<NetworkStream> handler)
		{
			m_Listener.Start();
			// The listener was created on port 0, so the chosen port is read back only after
			// Start.
			port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
			Task.Run(async () =>
			{
				while (true)
				{
					TcpClient client;
					try
					{
						client = await m_Listener.AcceptTcpClientAsync();
					}
					catch (Exception)
					{
						return;
					}
					// Interlocked keeps the count exact while accepts and reads happen on
					// different threads.
					Interlocked.Increment(ref connections);
					_ = Task.Run(() =>
					{
						// The using closes the client whether the handler returns or throws.
						using (client)
						{
							try
							{
								handler(client.GetStream());
							}
							catch (Exception)
							{
							}
						}
					});
				}
			});
		}

		/// <summary>Sends back whatever arrives, until the client closes.</summary>
		public static void Echo(NetworkStream stream)
		{
			var buffer = new byte[1024];
			int count;
			// Read returns 0 once the client closes its side, which ends the loop.
			while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
				stream.Write(buffer, 0, count);
		}

		public void Dispose()
		{
			m_Listener.Stop();
		}
	}
}
