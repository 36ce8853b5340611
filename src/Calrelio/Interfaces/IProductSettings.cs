/*
 * Read-only string settings for the product: identifiers, name, version, platform, the file system
 * paths other components use, and a JSON file path and URL.
 */
namespace Calrelio.Interfaces
{
	public interface IProductSettings
	{
		string AppGuid { get; }
		string Platform { get; }
		string CalreLioFilename { get; }
		string ProductName { get; }
		string ProductVersion { get; }
		string InstallPath { get; }
		string LocalAppDataPath { get; }
		string DesktopPath { get; }
		string TaskbarPath { get; }
		string UninstallDataFilePath { get; }
		string CommunicatorPath { get; }
		string CalrelioPath { get; }
		string CalrelioJsonFilePath { get; }
		string CalrelioJsonUrl { get; }
		string UserProfilePath { get; }
	}
}
