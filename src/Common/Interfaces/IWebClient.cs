/*
 * Wraps a WebClient that downloads an address into a byte array or into a file.
 */
using System.Net;

namespace Common.Interfaces
{
	public interface IWebClient : IDisposableObjectWrap<WebClient>
	{
		byte[] DownloadData(string address);
		void DownloadFile(string address, string fileName);
	}
}
