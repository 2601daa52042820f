// Stands in for a mail server that takes mail over SMTP (the web backup's e-mail with the zipped
// database attached): EHLO/HELO, AUTH LOGIN (checked against the pair given at Start), MAIL, RCPT,
// DATA, RSET, NOOP, QUIT. It keeps each message whole (headers and MIME body, as sent) in Messages.
// Start(user, pass) returns the port on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIns
{
    public static class SmtpReceiver
    {
        public static readonly List<string> Messages = new List<string>();

        private static TcpListener listener;
        private static string user, pass;

        public static int Start(string userName, string password)
        {
            Stop();
            user = userName;
            pass = password;
            lock (Messages)
                Messages.Clear();
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpListener accepting = listener;
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = accepting.AcceptTcpClient();
                        Thread session = new Thread(() => { using (client) Session(client); });
                        session.IsBackground = true;
                        session.Start();
                    }
                }
                catch { }
            });
            thread.IsBackground = true;
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public static void Stop()
        {
            if (listener != null)
                listener.Stop();
            listener = null;
        }

        private static string Decode(string line)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(line.Trim()));
        }

        private static void Session(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            bool authenticated = false, hasSender = false, hasRecipient = false;
            writer.WriteLine("220 127.0.0.1 ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Commands are told apart by their first four characters only, so a line such as
                // "QUITX" also ends the session.
                string command = (line.Length < 4 ? line : line.Substring(0, 4)).ToUpperInvariant();
                switch (command)
                {
                    case "EHLO":
                        writer.WriteLine("250-127.0.0.1");
                        writer.WriteLine("250 AUTH LOGIN");
                        break;
                    case "HELO":
                        writer.WriteLine("250 127.0.0.1");
                        break;
                    case "AUTH":
                        if (!line.ToUpperInvariant().StartsWith("AUTH LOGIN"))
                        {
                            writer.WriteLine("504 only LOGIN");
                            break;
                        }
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        string givenUser = Decode(reader.ReadLine());
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                        authenticated = givenUser == user && Decode(reader.ReadLine()) == pass;
                        writer.WriteLine(authenticated ? "235 authenticated" : "535 authentication failed");
                        break;
                    case "MAIL":
                        // The addresses given to MAIL and RCPT are neither checked nor kept;
                        // Messages holds only the DATA text.
                        hasSender = authenticated;
                        writer.WriteLine(authenticated ? "250 ok" : "530 authentication required");
                        break;
                    case "RCPT":
                        hasRecipient = hasSender;
                        writer.WriteLine(hasSender ? "250 ok" : "503 MAIL first");
                        break;
                    case "DATA":
                        if (!hasRecipient)
                        {
                            writer.WriteLine("503 RCPT first");
                            break;
                        }
                        writer.WriteLine("354 end with <CRLF>.<CRLF>");
                        StringBuilder message = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                            message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        lock (Messages)
                            Messages.Add(message.ToString());
                        hasSender = hasRecipient = false;
                        writer.WriteLine("250 queued");
                        break;
                    case "RSET":
                        hasSender = hasRecipient = false;
                        writer.WriteLine("250 ok");
                        break;
                    case "NOOP":
                        writer.WriteLine("250 ok");
                        break;
                    case "QUIT":
                        writer.WriteLine("221 bye");
                        return;
                    default:
                        writer.WriteLine("502 not implemented");
                        break;
                }
            }
        }
    }
}
