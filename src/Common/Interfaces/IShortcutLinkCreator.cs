namespace Common.Interfaces
{
	public interface IShortcutLinkCreator
	{
		/// <summary>
		/// Creates a new shortcut or opens an existing one at the given path.
		/// </summary>
		IShortcutLink CreateShortcutLink(string shortcutPath);
		IShortcutLink GetExistingShortcutLink(string shortcutPath);
	}
}
