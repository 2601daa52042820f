/*
 * Checks a remote XML feed for a newer release and, on a background thread, downloads the
 * installer into the temp folder while reporting to an UpdateForm. The static methods fetch and
 * parse the feed from the primary address and fall back to the mirror. DownloadWorker runs on the
 * thread created by Start. It hands the parsed result to the form and goes on to download only if
 * the form's handler returns true. Start, Stop and the worker share two ManualResetEvent objects:
 * Stop raises stopRequested, and the worker sets stopped at a polling point before it returns.
 */
using SwaeoA7x5FVaEiLqbf;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DalroTor.About;

namespace App.Updates
{
    internal class UpdateChecker
    {
        /// <summary>
        /// Feed addresses, built once per process in the static constructor; DownloadVersionInfo
        /// picks one by its source argument.
        /// </summary>
        private static string primaryUrl;
        private static string mirrorUrl;

        /// <summary>
        /// Receives every callback from the worker thread through Invoke or BeginInvoke, so it must
        /// have a window handle while the worker runs.
        /// </summary>
        private readonly UpdateForm updateForm;

        /// <summary>
        /// Replaced by each Start that finds no live thread; Stop reads it to decide whether there
        /// is anything to stop.
        /// </summary>
        private Thread workerThread;

        /// <summary>
        /// Manual-reset, so once Stop sets it, every later CheckStopRequested poll sees it until
        /// Start resets it.
        /// </summary>
        private readonly ManualResetEvent stopRequested;

        /// <summary>
        /// Set only by CheckStopRequested, as the worker's acknowledgement that lets Stop stop
        /// waiting.
        /// </summary>
        private readonly ManualResetEvent stopped;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static UpdateChecker()
        {
            // Both addresses wrap the product name in string-table pieces and end with the same
            // table entry; only the leading piece differs.
            primaryUrl = StringTable.StringTable.GetText(207296) + AppSession.ProductName + StringTable.StringTable.GetText(207370);
            mirrorUrl = StringTable.StringTable.GetText(207382) + AppSession.ProductName + StringTable.StringTable.GetText(207370);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateChecker(UpdateForm form)
        {
            this.updateForm = form;
            this.stopRequested = new ManualResetEvent(false);
            this.stopped = new ManualResetEvent(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start()
        {
            // A second Start while the worker is still alive does nothing, so one instance never
            // runs two workers at once.
            if (this.workerThread != null && this.workerThread.IsAlive)
            {
                return;
            }
            this.workerThread = new Thread(new ThreadStart(this.DownloadWorker));
            // Both events are reset before the thread starts; a stop left over from the previous
            // run would otherwise make the new worker quit at its first poll.
            this.stopRequested.Reset();
            this.stopped.Reset();
            this.workerThread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            if (this.workerThread != null && this.workerThread.IsAlive)
            {
                // This only requests a stop; the worker notices at its next CheckStopRequested
                // call, which can come after a whole network read.
                this.stopRequested.Set();
                // Waits in 100 ms slices and pumps messages between them with
                // Application.DoEvents, because the worker may be blocked in a synchronous Invoke
                // on updateForm that can only finish while this thread processes messages. The
                // loop also ends when the thread exits without acknowledging, for example after
                // finishing normally or when the form declined the download.
                while (this.workerThread.IsAlive && !WaitHandle.WaitAll(new WaitHandle[]
                {
                    this.stopped
                }, 100, true))
                {
                    Application.DoEvents();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckStopRequested()
        {
            // A zero timeout makes this a non-blocking poll. On a pending stop it signals stopped
            // so that Stop's wait ends, and the caller must return at once.
            if (this.stopRequested.WaitOne(0, true))
            {
                this.stopped.Set();
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ValdaLor.Code.DownloadedVersionInfo DownloadVersionInfo(int source)
        {
            // Starts as a failure record, but if any step below throws, the exception reaches the
            // caller and this value is discarded.
            ValdaLor.Code.DownloadedVersionInfo result = default(ValdaLor.Code.DownloadedVersionInfo);
            result.Error = true;
            result.InstallerUrl = "";
            result.HomeUrl = "";
            result.Size = 0;
            result.Date = default(DateTime);
            string path;
            // 1 selects the primary address; any other value selects the mirror.
            if (source == 1)
            {
                path = primaryUrl;
            }
            else
            {
                path = mirrorUrl;
            }
            XmlTextReader xmlTextReader = new XmlTextReader(path);
            // A feed containing a DTD makes Load throw, which GetLatestVersionInfo treats like any
            // other failure.
            xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlTextReader);
            xmlTextReader.Close();
            // The second top-level node is taken as the version element, so the feed is expected
            // to have one node, such as an XML declaration, before it.
            XmlNode xmlNode = xmlDocument.ChildNodes[1];
            // Error is cleared before the fields are parsed. A missing child or an unparsable
            // version, number or date still throws, and the half-filled result never leaves the
            // method.
            result.Error = false;
            // Children are read by position, not by name, in this order: version, home address,
            // installer address, size, date. The feed's element order must match.
            result.LatestVersion = new Version(xmlNode.ChildNodes[0].InnerText);
            result.HomeUrl = xmlNode.ChildNodes[1].InnerText;
            result.InstallerUrl = xmlNode.ChildNodes[2].InnerText;
            result.Size = int.Parse(xmlNode.ChildNodes[3].InnerText);
            result.Date = DateTime.Parse(xmlNode.ChildNodes[4].InnerText);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValdaLor.Code.DownloadedVersionInfo GetLatestVersionInfo()
        {
            // Returned unchanged, with Error true and empty addresses, when both sources fail.
            ValdaLor.Code.DownloadedVersionInfo result = default(ValdaLor.Code.DownloadedVersionInfo);
            result.Error = true;
            result.InstallerUrl = "";
            result.HomeUrl = "";
            result.Size = 0;
            result.Date = default(DateTime);
            // Any exception from the primary source, whether network, XML or parsing, triggers one
            // attempt at the mirror; a mirror failure is swallowed.
            try
            {
                result = UpdateChecker.DownloadVersionInfo(1);
            }
            catch
            {
                try
                {
                    result = UpdateChecker.DownloadVersionInfo(2);
                }
                catch
                {
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsUpdateAvailable(Version currentVersion)
        {
            ValdaLor.Code.DownloadedVersionInfo downloadedVersionInfo = UpdateChecker.GetLatestVersionInfo();
            // An unreachable feed or an empty installer address counts as no update rather than as
            // an error.
            if (downloadedVersionInfo.Error || downloadedVersionInfo.InstallerUrl == null || downloadedVersionInfo.InstallerUrl.Length == 0 || downloadedVersionInfo.LatestVersion == null)
            {
                return false;
            }
            // True only for a strictly newer feed version. For current 1.2.0 and feed 1.3,
            // CompareTo finds minor 2 < 3 and returns a negative value; an equal or older feed
            // gives false.
            return currentVersion.CompareTo(downloadedVersionInfo.LatestVersion) < 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadWorker()
        {
            // The first poll comes after the feed lookup, so a Stop during the lookup takes effect
            // only after both sources have answered or failed.
            ValdaLor.Code.DownloadedVersionInfo downloadedVersionInfo = UpdateChecker.GetLatestVersionInfo();
            if (this.CheckStopRequested())
            {
                return;
            }
            // Invoke blocks until the form's handler has run on the UI thread and returned its
            // bool; false ends the worker before any download. The result may still carry Error
            // true, so the handler has to check it.
            bool proceed = (bool)this.updateForm.Invoke(new ValdaLor.Code.DelegateCheckForUpdateFinished(this.updateForm.OnCheckForUpdateFinished), new object[]
            {
                downloadedVersionInfo
            });
            if (!proceed)
            {
                return;
            }
            // Stays marked as failed unless the whole copy completes; this is what the form
            // receives on any failure.
            ValdaLor.Code.DownloadInstallerInfo installerInfo = new ValdaLor.Code.DownloadInstallerInfo
            {
                Error = true
            };
            // Declared outside the try so the catch knows which partial file to delete; empty
            // means no target was chosen yet.
            string path = "";
            try
            {
                WebRequest webRequest = WebRequest.Create(downloadedVersionInfo.InstallerUrl);
                WebResponse response = webRequest.GetResponse();
                string fileName = "";
                int contentLength = 0;
                // Looks for two headers whose lowercased names match string-table entries: one
                // gives the expected length, the other holds ';'-separated name=value parameters,
                // one of which supplies the file name. Each header has its own try, so an
                // unparsable value is skipped and the default stays.
                for (int i = 0; i < response.Headers.Count; i++)
                {
                    try
                    {
                        string headerValue = response.Headers.Get(i);
                        string key = response.Headers.GetKey(i);
                        string headerName = key.ToLower();
                        if (!(headerName == StringTable.StringTable.GetText(207160)))
                        {
                            if (headerName == StringTable.StringTable.GetText(207192))
                            {
                                string[] parts = headerValue.Split(new char[]
                                {
                                    ';'
                                });
                                foreach (string part in parts)
                                {
                                    // A parameter is used only when it splits into exactly two
                                    // parts, so a value that itself contains '=' is ignored. The
                                    // last matching parameter wins, stripped of surrounding spaces
                                    // and double quotes.
                                    string[] pair = part.Split(new char[]
                                    {
                                        '='
                                    });
                                    if (pair.Length == 2 && pair[0].Trim().ToLower() == StringTable.StringTable.GetText(207234))
                                    {
                                        char[] trimChars = new char[]
                                        {
                                            ' ',
                                            '"'
                                        };
                                        fileName = pair[1].Trim(trimChars);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-numeric value throws and is caught below, leaving
                            // contentLength 0, which the copy loop treats as unknown length.
                            contentLength = Convert.ToInt32(headerValue);
                        }
                    }
                    catch
                    {
                    }
                }
                if (this.CheckStopRequested())
                {
                    return;
                }
                // A name with characters invalid in file names, or made only of dots and spaces,
                // is dropped in favour of a default name from the string table.
                if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || fileName.Trim(new char[] { '.', ' ' }).Length == 0)
                {
                    fileName = "";
                }
                if (fileName.Length == 0)
                {
                    fileName = StringTable.StringTable.GetText(207254);
                }
                path = Path.Combine(Path.GetTempPath(), fileName);
                // An existing file of that name is deleted first. If it survives, for example
                // because it is locked, a name from GetRandomFileName is used instead, with its
                // dot replaced by '_' and a string-table suffix appended.
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                    if (File.Exists(path))
                    {
                        string randomName = Path.GetRandomFileName();
                        randomName = randomName.Replace('.', '_');
                        randomName += StringTable.StringTable.GetText(207284);
                        path = Path.Combine(Path.GetTempPath(), randomName);
                    }
                }
                Stream responseStream = response.GetResponseStream();
                int totalRead = 0;
                byte[] buffer = new byte[8192];
                // CreateNew throws if the file already exists, and the outer catch handles that.
                FileStream fileStream = new FileStream(path, FileMode.CreateNew);
                // With contentLength 0 the loop runs until Read returns 0; otherwise it ends once
                // exactly contentLength bytes have been read.
                while (contentLength == 0 || totalRead < contentLength)
                {
                    int chunkSize = 8192;
                    // Caps the last read at the remaining length. For contentLength 20000 the
                    // reads ask for 8192, 8192, then 20000 − 16384 = 3616, after which totalRead
                    // equals 20000 and the loop ends.
                    if (contentLength != 0 && totalRead + chunkSize > contentLength)
                    {
                        chunkSize = contentLength - totalRead;
                    }
                    if (responseStream != null)
                    {
                        int bytesRead = responseStream.Read(buffer, 0, chunkSize);
                        if (bytesRead <= 0)
                        {
                            break;
                        }
                        fileStream.Write(buffer, 0, bytesRead);
                        if (this.CheckStopRequested())
                        {
                            return;
                        }
                        totalRead += bytesRead;
                    }
                    // The form is notified synchronously once per loop pass. No byte count is
                    // passed, so the handler learns only that progress occurred.
                    this.updateForm.Invoke(new ValdaLor.Code.DelegateDownloadingInstallerFile(this.updateForm.OnDownloadingInstallerFile));
                }
                fileStream.Close();
                if (responseStream != null)
                {
                    responseStream.Close();
                }
                installerInfo.Error = false;
                installerInfo.Path = path;
            }
            catch
            {
                // Any failure, including an error response from GetResponse, deletes the file at
                // the chosen path if there is one; installerInfo keeps Error true.
                if (path.Length > 0)
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
            }
            if (this.CheckStopRequested())
            {
                return;
            }
            // BeginInvoke posts the outcome without waiting, so the worker ends right after
            // queuing it. Success and failure are both reported, but nothing is reported after a
            // stop.
            this.updateForm.BeginInvoke(new ValdaLor.Code.DelegateDownloadInstallerFinished(this.updateForm.OnDownloadInstallerFinished), new object[]
            {
                installerInfo
            });
        }
    }
}
