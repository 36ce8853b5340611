/*
 * Wraps an HttpWebResponse: its headers, status code, a success flag and the body stream.
 */
using System.IO;
using System.Net;

namespace Common.Interfaces
{
	public interface IHttpWebResponse : IDisposableObjectWrap<HttpWebResponse>
	{
		WebHeaderCollection Headers { get; }
		bool IsSuccessStatusCode { get; }
		HttpStatusCode StatusCode { get; }
		Stream GetResponseStream();
	}
}
