// Stands in for the program's update server (App.Updates.UpdateChecker): GET /version.xml serves
// the version file the checker reads (the document's second node, after the XML declaration, holds
// version, home page, installer address, installer size and date, in that order), and
// GET /installer serves the installer file named at Start, with its length and file name in the
// headers. Start(version, installer) returns the address of the version file.
using System;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public static class UpdateServer
    {
        private static HttpHost host;
        private static string latestVersion;
        private static string installerFile;

        public static string Start(string version, string installer)
        {
            Stop();
            latestVersion = version;
            installerFile = installer;
            host = new HttpHost(Serve);
            return host.Origin + "/version.xml";
        }

        public static void Stop()
        {
            if (host != null)
                host.Stop();
            host = null;
        }

        private static void Serve(HttpListenerContext context)
        {
            switch (context.Request.Url.AbsolutePath)
            {
                case "/version.xml":
                    XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", null),
                        new XElement("update",
                            new XElement("version", latestVersion),
                            new XElement("home", host.Origin + "/"),
                            new XElement("installer", host.Origin + "/installer"),
                            new XElement("size", new FileInfo(installerFile).Length),
                            new XElement("date", File.GetLastWriteTime(installerFile).ToString("yyyy-MM-dd"))));
                    HttpHost.Reply(context, 200, "text/xml", doc.Declaration + doc.ToString(SaveOptions.DisableFormatting));
                    break;
                case "/installer":
                    context.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + Path.GetFileName(installerFile) + "\"");
                    HttpHost.Reply(context, 200, "application/octet-stream", File.ReadAllBytes(installerFile));
                    break;
                default:
                    HttpHost.Reply(context, 404, "text/plain", "not found");
                    break;
            }
        }
    }
}
