/*
 * Reads and writes one UninstallData record in a JSON file through the JsonDataManager base.
 * AddFileIfNotExist, AddExeNameIfNotExist and SetShortcutUrl change only the object the caller
 * passes and save nothing, so the caller must call Write afterwards. AddOrUpdateAppId and
 * ChangeAppsState instead read the file, change it and write it back themselves. All app id, path
 * and exe name matching ignores case.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Common.Interfaces;
using Common.Objects;

#endregion

namespace Common.Managers
{
    /// <summary>
    /// Keeps the uninstall data in a JSON file; errors are passed to the base as not thrown, so a
    /// failed write returns false.
    /// </summary>
    public class UninstallDataManager : JsonDataManager<UninstallData>, IUninstallDataManager
    {
        /// <summary>
        /// Always overwrites the shortcut url; IfEmpty sets it only when the current one is null or
        /// empty.
        /// </summary>
        public enum SetRule
        {
            Always,
            IfEmpty
        }

        public UninstallDataManager(string filePath, IFileSystemManager fileSystemManager = null) :
            base(filePath, fileSystemManager, false)
        {
        }

        public string UninstallDataPath
        {
            // This is the path given to the constructor, kept in the base class's field.
            get { return filePath; }
        }

        public UninstallData Read()
        {
            return LoadFromFile();
        }

        public bool Write(UninstallData uninstallData)
        {
            return SaveToFile(uninstallData);
        }

        public void AddFileIfNotExist(UninstallData uninstallData, string filePath, string appId = "")
        {
            // Null entries are passed over by the "?.". A path differing only in case, such as
            // "C:\A.lnk" against "c:\a.lnk", counts as present, so the first spelling stays.
            if (!uninstallData.Files.Any(f => string.Equals(f?.FilePath, filePath, StringComparison.OrdinalIgnoreCase)))
            {
                uninstallData.Files.Add(new UninstallFile { FilePath = filePath, AppId = appId });
            }
        }

        public void AddExeNameIfNotExist(UninstallData uninstallData, string exeName)
        {
            if (!uninstallData.ExeNames.Contains(exeName, StringComparer.OrdinalIgnoreCase))
            {
                uninstallData.ExeNames.Add(exeName);
            }
        }

        public void SetShortcutUrl(UninstallData uninstallData, string shortcutUrl, SetRule setRule)
        {
            if (setRule == SetRule.Always || string.IsNullOrEmpty(uninstallData.ShortcutUrl))
            {
                uninstallData.ShortcutUrl = shortcutUrl;
            }
        }

        public bool AddOrUpdateAppId(string appId, string desktopShortcutPath, UninstallDataAppState state = UninstallDataAppState.Installed)
        {
            var uninstallData = Read();
            // Every entry with this app id is collected, so duplicates that differ only in case
            // are all updated below.
            var shortcuts = uninstallData.Shortcuts.Where(s => string.Equals(s?.AppId, appId, StringComparison.OrdinalIgnoreCase)).ToList();

            // A new entry is added only when none matched; it always gets the Application type,
            // while existing entries keep their Type.
            if (shortcuts.Count == 0)
            {
                uninstallData.Shortcuts.Add(new Shortcut
                {
                    AppId = appId,
                    FilePath = desktopShortcutPath,
                    Type = UninstallShortcutType.Application,
                    State = state
                });
            }

            foreach (var shortcut in shortcuts)
            {
                shortcut.FilePath = desktopShortcutPath;
                shortcut.State = state;
            }

            // The result is Write's, so false means the file could not be saved.
            return Write(uninstallData);
        }

        public void ChangeAppsState(Dictionary<string, UninstallDataAppState> appStates)
        {
            var uninstallData = Read();
            // The copy makes key lookups ignore case. The Dictionary constructor throws when two
            // keys of appStates differ only in case, and throws on a null appStates.
            var states = new Dictionary<string, UninstallDataAppState>(appStates, StringComparer.OrdinalIgnoreCase);

            // The null check is needed because ContainsKey throws on a null key. App ids in
            // appStates that have no shortcut are ignored.
            foreach (var shortcut in uninstallData.Shortcuts.Where(s => s?.AppId != null && states.ContainsKey(s.AppId)))
            {
                shortcut.State = states[shortcut.AppId];
            }

            // Write's result is dropped, so a failed save goes unnoticed by the caller.
            Write(uninstallData);
        }
    }
}
