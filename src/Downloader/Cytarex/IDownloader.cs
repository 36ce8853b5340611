/*
 * Downloader contract. Every DownloadAsync overload returns void, so bandwidth, file info,
 * progress, completion and exceptions reach callers only through the five events.
 */
using System;
using System.Threading;

namespace Downloader.Cytarex
{
	public interface IDownloader
	{
		event EventHandler<BandwidthEventArgs> BandwidthMeasured;
		event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
		event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		event EventHandler<FileInfoReceivedEventArgs> FileInfoReceived;
		event EventHandler<DownloadExceptionEventArgs> ExceptionThrown;

		/// <summary>
		/// The overloads differ in an optional batch, target file path and CancellationToken;
		/// numberOfParallelDownloads is required in all of them.
		/// </summary>
		void DownloadAsync(DownloadBatch batch, string fileUrl, string filePath, int numberOfParallelDownloads, CancellationToken cancellationToken);
		void DownloadAsync(string fileUrl, int numberOfParallelDownloads);
		void DownloadAsync(string fileUrl, int numberOfParallelDownloads, CancellationToken cancellationToken);
		void DownloadAsync(string fileUrl, string filePath, int numberOfParallelDownloads);
		void DownloadAsync(string fileUrl, string filePath, int numberOfParallelDownloads, CancellationToken cancellationToken);
	}
}
