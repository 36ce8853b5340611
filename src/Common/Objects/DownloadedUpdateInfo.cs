/*
 * A serializable record of one downloaded MSI update: its local path, source URL, version and
 * size, its download state, and flags for a shown error and uploaded logs.
 */
using System;

namespace Common.Objects
{
    /// <summary>
    /// The state of one downloaded MSI update.
    /// </summary>
    [Serializable]
    public class DownloadedUpdateInfo
    {
        public string DownloadedMsiFilePath { get; set; }
        public string MsiSourceUrl { get; set; }
        public string MsiVersion { get; set; }
        public long MsiSize { get; set; }
        public DownloadedUpdateState UpdateState { get; set; }
        public bool IsErrorMessageShown { get; set; }
        public bool IsLogsUploaded { get; set; }
    }
}
