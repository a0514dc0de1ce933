// Stand-in for the Unity engine: WWW, a real HTTP request run in the background, and WWWForm.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.None })
		{
			Timeout = Timeout.InfiniteTimeSpan
		};

		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		volatile bool m_IsDone;
		long m_Received, m_Expected;
		byte[] m_Bytes;
		string m_Error;
		Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();

		public WWW(string url) : this(url, null, null)
		{
		}

		/// <summary>A null body sends a GET, any other a POST.</summary>
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				m_Error = "malformed URL: " + url;
				m_IsDone = true;
				return;
			}
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				Task.Run(() => ReadFile(uri.LocalPath));
				return;
			}
			var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			if (postData != null)
				request.Content = new ByteArrayContent(postData);
			if (headers != null)
			{
				foreach (var header in headers)
				{
					if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null)
						request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
				}
			}
			Task.Run(() => Run(request));
		}

		void ReadFile(string path)
		{
			try
			{
				m_Bytes = File.ReadAllBytes(path);
			}
			catch (Exception e)
			{
				m_Error = e.Message;
			}
			m_IsDone = true;
		}

		/// <summary>Downloads a bundle over http:// or file://; version and crc are not checked.</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc)
		{
			// Nothing is cached here, so each call downloads again, while Unity keeps a downloaded
			// bundle in its cache and reuses it for the same version.
			return new WWW(url);
		}

		/// <summary>The downloaded bundle; null when the download failed, is not a bundle or is already open.</summary>
		public AssetBundle assetBundle
		{
			get { return bytes == null || !string.IsNullOrEmpty(error) ? null : AssetBundle.FromBytes(bytes, Path.GetFileNameWithoutExtension(url)); }
		}

		async Task Run(HttpRequestMessage request)
		{
			try
			{
				using (var response = await s_Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_Cancel.Token))
				{
					var headers = new Dictionary<string, string>();
					foreach (var header in response.Headers)
						headers[header.Key.ToUpperInvariant()] = string.Join(", ", header.Value);
					foreach (var header in response.Content.Headers)
						headers[header.Key.ToUpperInvariant()] = string.Join(", ", header.Value);
					m_ResponseHeaders = headers;
					m_Expected = response.Content.Headers.ContentLength ?? 0;
					var body = new MemoryStream();
					using (var stream = await response.Content.ReadAsStreamAsync())
					{
						var buffer = new byte[8192];
						int count;
						while ((count = await stream.ReadAsync(buffer, 0, buffer.Length, m_Cancel.Token)) > 0)
						{
							body.Write(buffer, 0, count);
							Interlocked.Add(ref m_Received, count);
						}
					}
					m_Bytes = body.ToArray();
					if (!response.IsSuccessStatusCode)
						m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				m_Error = e.Message;
			}
			m_IsDone = true;
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return m_IsDone; }
		}

		/// <summary>Null or empty when the request succeeded.</summary>
		public string error
		{
			get { return m_IsDone ? m_Error : null; }
		}

		public byte[] bytes
		{
			get { return m_IsDone ? m_Bytes : null; }
		}

		public string text
		{
			get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>Of the download, from 0 to 1.</summary>
		public float progress
		{
			get
			{
				if (m_IsDone)
					return 1f;
				long expected = Interlocked.Read(ref m_Expected);
				return expected > 0 ? Math.Min(1f, (float)Interlocked.Read(ref m_Received) / expected) : 0f;
			}
		}

		/// <summary>Never null; the names are upper case.</summary>
		public Dictionary<string, string> responseHeaders
		{
			get { return m_ResponseHeaders; }
		}

		public void Dispose()
		{
			m_Cancel.Cancel();
		}
	}

	/// <summary>Form fields sent URL-encoded.</summary>
	public class WWWForm
	{
		readonly StringBuilder m_Data = new StringBuilder();

		public void AddField(string fieldName, string value)
		{
			if (m_Data.Length > 0)
				m_Data.Append('&');
			m_Data.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value));
		}

		public byte[] data
		{
			get { return Encoding.UTF8.GetBytes(m_Data.ToString()); }
		}

		public Hashtable headers
		{
			get
			{
				var headers = new Hashtable();
				headers["Content-Type"] = "application/x-www-form-urlencoded";
				return headers;
			}
		}
	}
}
