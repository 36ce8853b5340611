/*
 * App states in uninstall data: not installed, installed or disabled.
 */
namespace Common.Objects
{
	public enum UninstallDataAppState
	{
		NotInstalled = 0,
		Installed = 1,
		Disabled = 2,
	}
}
