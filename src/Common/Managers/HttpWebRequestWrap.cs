/*
 * Wraps an HttpWebRequest behind IHttpWebRequest, passing URL, method, headers and
 * If-Modified-Since straight through. GetResponse wraps the result in the nested
 * HttpWebResponseWrap. Callers therefore read status and body through interfaces and judge success
 * by IsSuccessStatusCode rather than by catching exceptions.
 */
using System;
using System.IO;
using System.Net;
using Common.Helpers;
using Common.Interfaces;

namespace Common.Managers
{
    public class HttpWebRequestWrap : IHttpWebRequest
    {
        private readonly HttpWebRequest request;

        public HttpWebRequestWrap(HttpWebRequest webRequest)
        {
            request = webRequest;
        }

        public Uri Url
        {
            get { return request.RequestUri; }
        }

        public string Method
        {
            get { return request.Method; }
            set { request.Method = value; }
        }

        public WebHeaderCollection Headers
        {
            get { return request.Headers; }
        }

        public DateTime IfModifiedSince
        {
            get { return request.IfModifiedSince; }
            set { request.IfModifiedSince = value; }
        }

        /// <summary>
        /// HttpWebRequest throws WebException for statuses outside 2xx, such as 404 or 304. When
        /// the exception carries a response, that response is returned as if normal, so the caller
        /// sees the status code. Failures with no response, such as name resolution errors or
        /// timeouts, are rethrown.
        /// </summary>
        public IHttpWebResponse GetResponse()
        {
            WebResponse webResponse;
            try
            {
                webResponse = request.GetResponse();
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    throw;
                }

                webResponse = ex.Response;
            }

            return new HttpWebResponseWrap((HttpWebResponse) webResponse);
        }

        public class HttpWebResponseWrap : DisposableObjectWrapBase<HttpWebResponse>, IHttpWebResponse
        {
            public HttpWebResponseWrap(HttpWebResponse webResponse)
                : base(webResponse)
            {
            }

            public bool IsSuccessStatusCode
            {
                get { return IsSuccessHttpStatusCode(StatusCode); }
            }

            public HttpStatusCode StatusCode
            {
                get { return WrappedObject.StatusCode; }
            }

            public Stream GetResponseStream()
            {
                return WrappedObject.GetResponseStream();
            }

            public WebHeaderCollection Headers
            {
                get { return WrappedObject.Headers; }
            }

            /// <summary>
            /// The range is inclusive at both ends: 200, 204 and 299 count as success, while 199
            /// and 304 do not.
            /// </summary>
            public static bool IsSuccessHttpStatusCode(HttpStatusCode statusCode)
            {
                const HttpStatusCode StatusCodeSuccessMin = HttpStatusCode.OK; //200
                const HttpStatusCode StatusCodeSuccessMax = (HttpStatusCode) 299;

                return statusCode >= StatusCodeSuccessMin && statusCode <= StatusCodeSuccessMax;
            }
        }
    }
}
