/*
 * Runs a loopback HTTP server for tests. The constructor picks a port, starts the listener and a
 * background thread that answers requests until the listener closes. Add stores content under a
 * key that the thread later matches against each request's path and query, and both sides take the
 * same lock on the dictionary. Dispose closes the listener, which ends the serving loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Common.Tests
{
    /// <summary>
    /// An HTTP listener on 127.0.0.1 at a free port that answers the files put into it, and 404
    /// for anything else.
    /// </summary>
    public sealed class TestHttpServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

        public TestHttpServer()
        {
            // Port 0 makes the OS assign a free port, which is read and then released so
            // HttpListener can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // HttpListener prefixes must end with a slash.
            Url = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        /// <summary>
        /// Serves the content at this path and query, e.g. "files/a.png".
        /// </summary>
        public void Add(string pathAndQuery, byte[] content)
        {
            lock (files)
            {
                files[pathAndQuery] = content;
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext blocks until a request arrives and throws once the listener is
                    // closed, so the catch is how the thread exits.
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                byte[] content;
                lock (files)
                {
                    files.TryGetValue(context.Request.Url.PathAndQuery.TrimStart('/'), out content);
                }

                context.Response.StatusCode = content == null ? 404 : 200;
                // A 404 is still sent with a one-byte body.
                content = content ?? new byte[] { (byte)'?' };
                context.Response.ContentLength64 = content.Length;
                context.Response.OutputStream.Write(content, 0, content.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
