// Stands in for an FTP server that takes uploads (the web backup's FtpWebRequest upload): enough
// of FTP for a client to log in (USER/PASS, checked against the pair given at Start),
// set the type, open a passive data connection (PASV or EPSV) and STOR a file, which it keeps in
// Files under its name. Start(user, pass) returns "127.0.0.1:port".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIns
{
    public static class FtpReceiver
    {
        public static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        private static TcpListener control;
        private static string user, pass;

        public static string Start(string userName, string password)
        {
            Stop();
            user = userName;
            pass = password;
            lock (Files)
                Files.Clear();
            control = new TcpListener(IPAddress.Loopback, 0);
            control.Start();
            TcpListener listener = control;
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Thread session = new Thread(() => { using (client) Session(client); });
                        session.IsBackground = true;
                        session.Start();
                    }
                }
                catch { }
            });
            thread.IsBackground = true;
            thread.Start();
            return "127.0.0.1:" + ((IPEndPoint)control.LocalEndpoint).Port;
        }

        public static void Stop()
        {
            if (control != null)
                control.Stop();
            control = null;
        }

        private static void Session(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream);
            StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
            TcpListener data = null;
            string givenUser = null;
            bool loggedIn = false;
            writer.WriteLine("220 ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int space = line.IndexOf(' ');
                string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                string arg = space < 0 ? "" : line.Substring(space + 1);
                if (!loggedIn && command != "USER" && command != "PASS" && command != "QUIT")
                {
                    writer.WriteLine("530 not logged in");
                    continue;
                }
                switch (command)
                {
                    case "USER":
                        givenUser = arg;
                        writer.WriteLine("331 password required");
                        break;
                    case "PASS":
                        loggedIn = givenUser == user && arg == pass;
                        writer.WriteLine(loggedIn ? "230 logged in" : "530 login incorrect");
                        break;
                    case "PWD":
                        writer.WriteLine("257 \"/\"");
                        break;
                    case "CWD":
                    case "TYPE":
                    case "OPTS":
                    case "NOOP":
                        writer.WriteLine((command == "CWD" ? "250" : "200") + " ok");
                        break;
                    case "PASV":
                    case "EPSV":
                        if (data != null)
                            data.Stop();
                        data = new TcpListener(IPAddress.Loopback, 0);
                        data.Start();
                        int port = ((IPEndPoint)data.LocalEndpoint).Port;
                        writer.WriteLine(command == "EPSV" ? "229 passive (|||" + port + "|)"
                            : "227 passive (127,0,0,1," + (port / 256) + "," + (port % 256) + ")");
                        break;
                    case "STOR":
                        if (data == null)
                        {
                            // Only passive transfers: PORT gets 502 here, so a client must use
                            // PASV or EPSV, as FtpWebRequest does unless UsePassive is false.
                            writer.WriteLine("425 use PASV first");
                            break;
                        }
                        writer.WriteLine("150 receiving");
                        MemoryStream received = new MemoryStream();
                        using (TcpClient dataClient = data.AcceptTcpClient())
                            dataClient.GetStream().CopyTo(received);
                        data.Stop();
                        data = null;
                        lock (Files)
                            Files[arg.Substring(arg.LastIndexOf('/') + 1)] = received.ToArray();
                        writer.WriteLine("226 stored");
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
