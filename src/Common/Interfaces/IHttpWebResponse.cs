using System.IO;
using System.Net;

namespace Common.Interfaces
{
	public interface IHttpWebResponse : IDisposableObjectWrap<HttpWebResponse>
	{
		WebHeaderCollection Headers { get; }
		/// <summary>
		/// The wrapped response must be disposed to release the connection.
		/// </summary>
		bool IsSuccessStatusCode { get; }
		HttpStatusCode StatusCode { get; }
		Stream GetResponseStream();
	}
}
