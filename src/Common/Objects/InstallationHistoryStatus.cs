/*
 * Installation history status: None or Installed.
 */
namespace Common.Objects
{
	public enum InstallationHistoryStatus
	{
		None = 0,
		Installed = 1,
	}
}
