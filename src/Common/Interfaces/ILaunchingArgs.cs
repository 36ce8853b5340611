/*
 * Settable launch arguments: paths, machine and install ids, JSON, source, app id, command and
 * analytics id.
 */
namespace Common.Interfaces
{
	public interface ILaunchingArgs
	{
		string LocalAppDataPath { get; set; }
		string Hwid { get; set; }
		string InstallId { get; set; }
		string CalrelioJson { get; set; }
		string Source { get; set; }
		string AppId { get; set; }
		LaunchingCommand Command { get; set; }
		string GoogleAnalyticsId { get; set; }
	}
}
