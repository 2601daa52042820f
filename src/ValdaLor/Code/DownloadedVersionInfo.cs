using System;

namespace ValdaLor.Code
{
    /// <summary>
    /// The update server's description of the latest version. Error stays true when it could not
    /// be read.
    /// </summary>
    public struct DownloadedVersionInfo
    {
        public bool Error;
        public Version LatestVersion;
        public string HomeUrl;
        public string InstallerUrl;
        public int Size;
        public DateTime Date;
    }

    /// <summary>
    /// Where the downloaded installer was saved; Error is true when the download failed.
    /// </summary>
    public struct DownloadInstallerInfo
    {
        public bool Error;
        public string Path;
    }

    /// <summary>
    /// Called on the update window's thread with the version read; returns true to download it.
    /// </summary>
    public delegate bool DelegateCheckForUpdateFinished(DownloadedVersionInfo versionInfo);

    /// <summary>
    /// Called on the update window's thread after each block of the installer is downloaded.
    /// </summary>
    public delegate void DelegateDownloadingInstallerFile();

    /// <summary>
    /// Called on the update window's thread when the installer download has ended.
    /// </summary>
    public delegate void DelegateDownloadInstallerFinished(DownloadInstallerInfo info);
}
