/*
 * Shortcut kinds, with Communicator at 0 as the default value.
 */
namespace Common.Interfaces
{
	public enum ShortcutType
	{
		Communicator = 0,
		Url = 1,
		Calrelio = 2,
	}
}
