/*
 * Reads and sets whether the app launches on OS startup.
 */
namespace Common.Interfaces
{
	public interface IStartupService
	{
		bool GetIsLaunchOnOSStartupConfigured();
		void SetLaunchOnOSStartup(bool launch);
	}
}
