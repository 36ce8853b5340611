using System.Net;

namespace Common.Interfaces
{
	public interface IWebClient : IDisposableObjectWrap<WebClient>
	{
		/// <summary>
		/// The wrapped WebClient should be disposed after use.
		/// </summary>
		byte[] DownloadData(string address);
		void DownloadFile(string address, string fileName);
	}
}
