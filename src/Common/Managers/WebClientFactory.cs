/*
 * Returns a new WebClientWrap around a fresh WebClient on each call.
 */
using System.Net;
using Common.Interfaces;

namespace Common.Managers
{
    public class WebClientFactory : IWebClientFactory
    {
        public IWebClient CreateWebClient()
        {
            return new WebClientWrap(new WebClient());
        }
    }
}
