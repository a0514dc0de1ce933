using System;
using System.IO;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Spark
{
	public sealed partial class HTTPRequest
	{
		public class HTTPResponse
		{
			public bool success { get; set; }
			public int statusCode { get; set; }
			public string contentType { get; set; }
			public byte[] readableBytes { get; set; }
		}
		
		/// <summary>
		/// In milliseconds; applies to every request started after it changes.
		/// </summary>
		public static int timeout = 10000;
		
		public static void Get(string url, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, null, null, null, handle);
		}

		public static void Get(string url, Hashtable data, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, data, null, null, handle);
		}

		public static void Get(string url, Dictionary<string, string> headers, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, null, null, headers, handle);
		}

		public static void Get(string url, Hashtable data, Dictionary<string, string> headers, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, data, null, headers, handle);
		}
		
		/// <summary>
		/// Without a body this sends a GET, since the method depends only on whether upload is
		/// null.
		/// </summary>
		public static void Post(string url, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, null, null, null, handle);
		}
		
		public static void Post(string url, byte[] bytes, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, null, bytes, null, handle);
		}
		
		/// <summary>
		/// Data goes to CreateWebRequest, not the body, so this also sends a GET.
		/// </summary>
		public static void Post(string url, Hashtable data, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, data, null, null, handle);
		}
		
		public static void Post(string url, Dictionary<string, string> headers, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, null, null, headers, handle);
		}
		
		public static void Post(string url, byte[] bytes, Dictionary<string, string> headers, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, null, bytes, headers, handle);
		}

		public static void Post(string url, Hashtable data, Dictionary<string, string> headers, Action<HTTPResponse> handle)
		{
			LaunchHTTPQuery(url, data, null, headers, handle);
		}

		private static void LaunchHTTPQuery(string url, Hashtable data, byte[] upload, IDictionary<string, string> headers, Action<HTTPResponse> handle)
		{
			// Runs on a thread-pool thread; handle is later invoked through _handler.
			System.Threading.ThreadPool.QueueUserWorkItem(state => _OnExecuteQuery(url, data, upload, headers, handle));
		}

		private static byte[] ReadAll(Stream stream)
		{
			using (var buffer = new MemoryStream())
			{
				var chunk = new byte[4096];
				int count;
				while ((count = stream.Read(chunk, 0, chunk.Length)) > 0)
				{
					buffer.Write(chunk, 0, count);
				}
				return buffer.ToArray();
			}
		}

		private static void _OnExecuteQuery(string url, Hashtable data, byte[] upload, IDictionary<string, string> headers, Action<HTTPResponse> handle)
		{
			var req = HTTPRequest.CreateWebRequest(url, data);
			// POST only when a byte body is given, whatever overload was called.
			req.Method = upload != null ? "POST" : "GET";
			req.Timeout = timeout;
			
			if (headers != null)
			{
				foreach (var header in headers)
				{
					req.Headers.Add(header.Key, header.Value);
				}
			}
			
			byte[] bytes = null;
			
			try
			{
				if (upload != null)
				{
					var stream = req.GetRequestStream();
					stream.Write(upload, 0, upload.Length);
					stream.Close();
				}

				var rsp = (HttpWebResponse) req.GetResponse();
				var sGet = rsp.GetResponseStream();
				bytes = ReadAll(sGet);
				sGet.Close();
				var response = new HTTPResponse
				{
					success = true,
					contentType = rsp.ContentType,
					statusCode = (int) rsp.StatusCode,
					readableBytes = bytes
				};
				rsp.Close();
				// The handler receives the response through _handler, not on this thread.
				_handler.Enqueue(() => handle(response));
			}
			catch (WebException we)
			{
				// Error responses keep the server body so the caller can read it.
				var rsp = we.Response;
				if (rsp != null)
				{
					var sErr = rsp.GetResponseStream();
					bytes = ReadAll(sErr);
					sErr.Close();
				}
				var response = new HTTPResponse
				{
					success = false,
					contentType = rsp != null ? rsp.ContentType : null,
					statusCode = (int) we.Status,
					readableBytes = bytes
				};
				if (rsp != null) rsp.Close();
				_handler.Enqueue(() => handle(response));
			}
		}
	}
}
