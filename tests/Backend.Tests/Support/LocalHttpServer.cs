/*
 * Runs an HttpListener on a background thread that answers each request with the caller's function
 * as a text/plain UTF-8 body, logging each path and query in Requests. The constructor adds the
 * prefix before Start, and Dispose stops the listener, which ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Backend.Tests.Support
{
    /// <summary>An HTTP listener on 127.0.0.1 that answers each request with the test's own function and records what was asked.</summary>
    public sealed class LocalHttpServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string> _answer;
        /// <summary>
        /// The serving thread adds to this list under a lock on the list itself; readers that run
        /// while requests arrive need the same lock.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        public readonly string Root;

        public LocalHttpServer(Func<HttpListenerRequest, string> answer) : this(null, answer) { }

        /// <summary>Listens on the given root (e.g. an address a setting names), or on a free port when it is null.</summary>
        public LocalHttpServer(string root, Func<HttpListenerRequest, string> answer)
        {
            _answer = answer;
            if (root == null)
            {
                // Binding port 0 lets the system pick a free port, which is released at once so
                // the listener can take it.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                root = "http://127.0.0.1:" + port + "/";
            }
            Root = root;
            _listener.Prefixes.Add(Root);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Stop and Close make GetContext throw, which ends the thread.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                lock (Requests) Requests.Add(context.Request.Url.PathAndQuery);
                // A null answer is sent as an empty body.
                var body = Encoding.UTF8.GetBytes(_answer(context.Request) ?? "");
                context.Response.ContentType = "text/plain";
                context.Response.OutputStream.Write(body, 0, body.Length);
                // Closing the response sends it; each request is answered before the next one is
                // accepted.
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
