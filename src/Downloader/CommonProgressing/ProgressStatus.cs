/*
 * Twelve downloader progress states numbered 0 to 11, from Initializing to Done, including failure
 * and .NET states.
 */
namespace Downloader.CommonProgressing
{
	public enum ProgressStatus
	{
		Initializing = 0,
		Downloading = 1,
		PreparingAppStart = 2,
		PreparingInstallation = 3,
		Installing = 4,
		WaitingDotNet = 5,
		StartApp = 6,
		InstallationFailed = 7,
		DotNetInstallationFailed = 8,
		DotNetInstallationComplete = 9,
		WaitingForUserLogin = 10,
		Done = 11,
	}
}
