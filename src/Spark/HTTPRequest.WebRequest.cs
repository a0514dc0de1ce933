using System.Net;

namespace Spark
{
	public sealed partial class HTTPRequest
	{
		/// <summary>
		/// A request for the url, for callers that read the response stream themselves.
		/// </summary>
		public static HttpWebRequest CreateWebRequest(string url)
		{
			return (HttpWebRequest)WebRequest.Create(url);
		}
	}
}
