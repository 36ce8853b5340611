/*
 * Shortcut kinds in uninstall data, with Unknown as the default value 0.
 */
namespace Common.Objects
{
	public enum UninstallShortcutType
	{
		Unknown = 0,
		Application = 1,
		Calrelio = 2,
		Communicator = 3,
		Url = 4,
	}
}
