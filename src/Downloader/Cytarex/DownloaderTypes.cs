using System;

namespace Downloader.Cytarex
{
    /// <summary>
    /// The arguments of the IDownloader events and the batch that groups downloads.
    /// </summary>
    public class BandwidthEventArgs : EventArgs
    {
    }

    public class DownloadCompletedEventArgs : EventArgs
    {
    }

    public class ProgressChangedEventArgs : EventArgs
    {
    }

    public class FileInfoReceivedEventArgs : EventArgs
    {
    }

    public class DownloadExceptionEventArgs : EventArgs
    {
    }

    public class DownloadBatch
    {
    }
}
