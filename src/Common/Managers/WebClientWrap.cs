/*
 * Forwards downloads to the wrapped WebClient behind IWebClient. Both calls block until finished.
 * DownloadFile writes to fileName, replacing any existing file, and failures surface as
 * WebException.
 */
using System.Net;
using Common.Helpers;
using Common.Interfaces;

namespace Common.Managers
{
    public class WebClientWrap : DisposableObjectWrapBase<WebClient>, IWebClient
    {
        public WebClientWrap(WebClient webClient) : base(webClient)
        {
        }

        public byte[] DownloadData(string address)
        {
            return WrappedObject.DownloadData(address);
        }

        public void DownloadFile(string address, string fileName)
        {
            WrappedObject.DownloadFile(address, fileName);
        }
    }
} 
