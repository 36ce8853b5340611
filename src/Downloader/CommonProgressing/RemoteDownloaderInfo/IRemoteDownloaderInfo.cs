using Common.Objects;

namespace Downloader.CommonProgressing.RemoteDownloaderInfo
{
	public interface IRemoteDownloaderInfo
	{
		/// <summary>
		/// Reads the state of another downloader process so this one can show the same progress.
		/// </summary>
		int GetProcessId();
		int GetProgressValue();
		bool IsQuiteMode();
		ApplicationData GetApplicationData();
		CalreLioData GetCalrelioData();
		ProgressStatus GetProgressStatus();
		string GetStatusText();
		string GetDownloadSpeedText();
		string GetTimeRemainingText();
	}
}
