using System;
using System.Net;

namespace Common.Interfaces
{
	public interface IHttpWebRequest
	{
		/// <summary>
		/// Subset of HttpWebRequest used for conditional GET requests through IfModifiedSince.
		/// </summary>
		Uri Url { get; }
		string Method { get; set; }
		WebHeaderCollection Headers { get; }
		DateTime IfModifiedSince { get; set; }
		IHttpWebResponse GetResponse();
	}
}
