/*
 * Queries another downloader's state: process id, progress, quiet mode, app and Calrelio data,
 * status, and the speed and time-remaining texts.
 */
using Common.Objects;

namespace Downloader.CommonProgressing.RemoteDownloaderInfo
{
	public interface IRemoteDownloaderInfo
	{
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
