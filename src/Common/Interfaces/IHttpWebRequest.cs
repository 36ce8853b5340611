/*
 * Minimal HTTP request: URL, method, headers, an If-Modified-Since date, and a call that returns
 * the wrapped response.
 */
using System;
using System.Net;

namespace Common.Interfaces
{
	public interface IHttpWebRequest
	{
		Uri Url { get; }
		string Method { get; set; }
		WebHeaderCollection Headers { get; }
		DateTime IfModifiedSince { get; set; }
		IHttpWebResponse GetResponse();
	}
}
