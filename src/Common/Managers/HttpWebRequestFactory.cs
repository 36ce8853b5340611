/*
 * Wraps a new request for the given URI. The cast requires http or https; other schemes throw
 * InvalidCastException.
 */
using System.Net;
using Common.Interfaces;

namespace Common.Managers
{
    public class HttpWebRequestFactory : IHttpWebRequestFactory
    {
        public IHttpWebRequest WebRequestCreate(string requestUriString)
        {
            return new HttpWebRequestWrap((HttpWebRequest) WebRequest.Create(requestUriString));
        }
    }
}
