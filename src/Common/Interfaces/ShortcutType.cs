namespace Common.Interfaces
{
	public enum ShortcutType
	{
		/// <summary>
		/// Selects the target, working directory and arguments a shortcut is built with.
		/// </summary>
		Communicator = 0,
		Url = 1,
		Calrelio = 2,
	}
}
