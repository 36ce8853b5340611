/*
 * Reads and writes UninstallData and edits a passed instance. Files and exe names are added only
 * if absent, and the shortcut URL is set under a SetRule.
 */
using System.Collections.Generic;
using Common.Objects;

namespace Common.Managers
{
	public interface IUninstallDataManager
	{
		string UninstallDataPath { get; }
		UninstallData Read();
		bool Write(UninstallData uninstallData);
		void AddFileIfNotExist(UninstallData uninstallData, string filePath, string appId = "");
		void AddExeNameIfNotExist(UninstallData uninstallData, string exeName);
		void SetShortcutUrl(UninstallData uninstallData, string shortcutUrl, UninstallDataManager.SetRule setRule);
		/// <summary>
		/// Unlike the other editors, this method takes no UninstallData instance; state defaults to
		/// Installed.
		/// </summary>
		bool AddOrUpdateAppId(string appId, string desktopShortcutPath, UninstallDataAppState state = UninstallDataAppState.Installed);
		void ChangeAppsState(Dictionary<string, UninstallDataAppState> appStates);
	}
}
