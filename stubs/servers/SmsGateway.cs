// Stands in for an SMS panel's web gateway, which the program calls with an HTTP GET built from the
// SendPattern template stored in its database (ValdaLor.Code.SMS). Its own interface:
//   GET /send/{0}/{1}/{2}/{3}/{4}/{5}   (from, to, text, user, pass, key)
// (path segments: the program stores the template between '=' separators, so it holds no '=')
// records the message (number, text) and answers "OK <message number>"; a request without a
// number or text gets 400. Start() returns the origin, to be written into the stored template.
using System;
using System.Collections.Generic;
using System.Net;

namespace StandIns
{
    public static class SmsGateway
    {
        public static readonly List<KeyValuePair<string, string>> Received = new List<KeyValuePair<string, string>>();

        private static HttpHost host;

        public static string Start()
        {
            Stop();
            lock (Received)
                Received.Clear();
            host = new HttpHost(Serve);
            return host.Origin;
        }

        public static void Stop()
        {
            if (host != null)
                host.Stop();
            host = null;
        }

        private static void Serve(HttpListenerContext context)
        {
            string[] parts = context.Request.RawUrl.Split('?')[0].Split('/');
            string to = parts.Length == 8 ? Uri.UnescapeDataString(parts[3]) : "";
            string text = parts.Length == 8 ? Uri.UnescapeDataString(parts[4]) : "";
            if (parts[1] != "send" || to == "" || text == "")
            {
                HttpHost.Reply(context, 400, "text/plain", "ERROR missing to or text");
                return;
            }
            int number;
            lock (Received)
            {
                Received.Add(new KeyValuePair<string, string>(to, text));
                number = Received.Count;
            }
            HttpHost.Reply(context, 200, "text/plain", "OK " + number);
        }
    }
}
