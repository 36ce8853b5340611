/*
 * Creates, updates and deletes app shortcuts, and builds their target path, working directory and
 * arguments for each ShortcutType.
 */
namespace Common.Interfaces
{
	public interface IShortcutManager
	{
		void ChangeInstallPath(string path);
		/// <summary>
		/// When omitted, isRecommended and updateUninstallData default to false and shortcutType
		/// defaults to ShortcutType.Communicator.
		/// </summary>
		bool UpdateShortcut(string appId, string name, string iconPath, string jsonPath, string source, string googleAnalyticsId, bool isRecommended = false, ShortcutType shortcutType = ShortcutType.Communicator, bool updateUninstallData = false);
		void DeleteShortcut(string appId);
		string GetDektopShortcutPath(string name);
		string GetWorkingDir(ShortcutType shortcutType = ShortcutType.Communicator);
		string GetTargetPath(ShortcutType shortcutType = ShortcutType.Communicator);
		/// <summary>
		/// Takes the same argument-related parameters and defaults as UpdateShortcut.
		/// </summary>
		string GetArguments(string appId, string jsonPath, string source, string googleAnalyticsId, bool isRecommended = false, ShortcutType shortcutType = ShortcutType.Communicator);
	}
}
