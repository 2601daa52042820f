// Shared part of the HTTP stand-ins in this folder (price feed, SMS gateway): an
// HttpListener on a free port of 127.0.0.1 that hands each request, one at a time, to its handler.
// Compiled into the test project only, not into the program.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIns
{
    internal sealed class HttpHost
    {
        private readonly HttpListener listener = new HttpListener();

        public string Origin { get; private set; }

        public HttpHost(Action<HttpListenerContext> handler)
        {
            Origin = "http://127.0.0.1:" + FreePort();
            listener.Prefixes.Add(Origin + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch
                    {
                        return;
                    }
                    try
                    {
                        handler(context);
                    }
                    catch (Exception e)
                    {
                        Reply(context, 500, "text/plain", e.Message);
                    }
                    try
                    {
                        context.Response.Close();
                    }
                    catch { }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>The query of the request, unescaped as UTF-8.</summary>
        public static Dictionary<string, string> Query(HttpListenerRequest request)
        {
            Dictionary<string, string> query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int start = request.RawUrl.IndexOf('?');
            if (start < 0)
                return query;
            foreach (string pair in request.RawUrl.Substring(start + 1).Split('&'))
            {
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                query[Uri.UnescapeDataString(name.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return query;
        }

        public static void Reply(HttpListenerContext context, int status, string type, string text)
        {
            Reply(context, status, type + "; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        public static void Reply(HttpListenerContext context, int status, string type, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
