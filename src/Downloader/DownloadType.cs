/*
 * Download kinds. Each Description holds a display label, such as ".NET" for NetFramework.
 */
using System.ComponentModel;

namespace Downloader
{
	public enum DownloadType
	{
		[Description(".NET")]
		NetFramework = 0,
		[Description("MSI")]
		MsiInstaller = 1,
		[Description("Application JSON")]
		ApplicationJson = 2,
		[Description("Application Icon")]
		ApplicationIcon = 3,
		[Description("Calrelio JSON")]
		CalrelioJson = 4,
		[Description("Calrelio Icon")]
		CalrelioIcon = 5,
		[Description("APK")]
		Apk = 6,
	}
}
