/*
 * Creates a new shortcut link at a path or opens an existing one.
 */
namespace Common.Interfaces
{
	public interface IShortcutLinkCreator
	{
		IShortcutLink CreateShortcutLink(string shortcutPath);
		IShortcutLink GetExistingShortcutLink(string shortcutPath);
	}
}
