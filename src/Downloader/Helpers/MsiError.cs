/*
 * Windows Installer result codes that match the Windows system error codes of the same names; the
 * uint base matches unsigned return values.
 */
namespace Downloader.Helpers
{
	public enum MsiError : uint
	{
		Success = 0,
		InvalidParameter = 87,
		NoMoreItems = 259,
		InstallUserExit = 1602,
		InstallFailure = 1603,
		UnknownProduct = 1605,
		UnknownProperty = 1608,
		BadConfiguration = 1610,
		InstallAlreadyRunning = 1618,
		InstallPlatformUnsupported = 1633,
	}
}
