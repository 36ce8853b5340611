namespace Common.Interfaces
{
	public interface IStartupService
	{
		/// <summary>
		/// Reads and sets whether the app starts with the operating system.
		/// </summary>
		bool GetIsLaunchOnOSStartupConfigured();
		void SetLaunchOnOSStartup(bool launch);
	}
}
