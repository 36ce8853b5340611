/*
 * Creates desktop shortcuts for the applications in the source settings' PinToDesktopApplications
 * and records each one in the uninstall data. For every valid entry not already present, it
 * prepares a per-app folder, downloads the icon there, asks the shortcut manager to build the
 * shortcut and adds a Shortcut record on success. The uninstall data is read once before the loop
 * and written once after it, only when at least one record was added.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Extensions;
using Common.Interfaces;
using Common.Objects;
using log4net;
using Calrelio.ServiceModel.Types.Api30;

#endregion

namespace Common.Managers
{
    public class RecommendedShortcutsManager : IRecommendedShortcutsManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDownloadIconManager downloadIconManager;
        private readonly IFileSystemManager fileSystemManager;
        private readonly string googleAnalyticsId;
        private readonly string jsonPath;
        private readonly string localAppDataPath;
        private readonly IShortcutManager shortcutManager;
        private readonly string source;
        private readonly SourceSettingsData30 sourceSettings;
        private readonly IUninstallDataManager uninstallDataManager;

        public RecommendedShortcutsManager(
            IDownloadIconManager downloadIconManager,
            IFileSystemManager fileSystemManager,
            string googleAnalyticsId,
            string jsonPath,
            string localAppDataPath,
            string source,
            IShortcutManager shortcutManager,
            SourceSettingsData30 sourceSettings,
            IUninstallDataManager uninstallDataManager)
        {
            this.downloadIconManager = downloadIconManager;
            this.fileSystemManager = fileSystemManager;
            this.googleAnalyticsId = googleAnalyticsId;
            this.jsonPath = jsonPath;
            this.localAppDataPath = localAppDataPath;
            this.shortcutManager = shortcutManager;
            this.source = source;
            this.sourceSettings = sourceSettings;
            this.uninstallDataManager = uninstallDataManager;
        }

        public void CreateRecommendedShortcuts()
        {
            try
            {
                if (sourceSettings.PinToDesktopApplications.IsEmpty())
                {
                    log.Debug("Recommended shortcuts is null or empty");
                    return;
                }

                var uninstallData = uninstallDataManager.Read();

                var needToSave = false;

                // One try covers the whole loop. An exception in one entry therefore stops the
                // remaining entries and skips the final Write, so records added earlier in this
                // run are not saved.
                foreach (var shortcut in sourceSettings.PinToDesktopApplications)
                {
                    if (shortcut == null)
                    {
                        log.Warn("Empty recommended shortcut detected");
                        continue;
                    }

                    // Title, Id and IconUrl are all required, because they give the shortcut path,
                    // the uninstall record key and the icon source.
                    if (string.IsNullOrEmpty(shortcut.Title) || string.IsNullOrEmpty(shortcut.Id) ||
                        string.IsNullOrEmpty(shortcut.IconUrl))
                    {
                        log.Warn(
                            "Bad recommended shortcut detected: title='" + shortcut.Title +
                            "' appId='" + shortcut.Id + "' iconUrl='" + shortcut.IconUrl + "'");
                        continue;
                    }

                    var shortcutPath = shortcutManager.GetDektopShortcutPath(shortcut.Title);
                    // The AppId match ignores case and tolerates null records. Records added
                    // earlier in this loop count too, so an Id repeated in the list is created
                    // only once.
                    var shortcutCreatedByUser =
                        uninstallData.Shortcuts.Any(s => string.Equals(s?.AppId, shortcut.Id, StringComparison.OrdinalIgnoreCase));

                    // A file already at the title-based desktop path, or an uninstall record for
                    // the Id, makes the entry skipped, so an existing shortcut is never replaced.
                    if (fileSystemManager.FileExists(shortcutPath) || shortcutCreatedByUser)
                    {
                        log.Info(
                            "An existing shortcut was found for appId '" + shortcut.Id +
                            "'. The recommended shortcut won't be created");
                        continue;
                    }

                    var localIconPath = GetLocalIconPathForAppId(shortcut.Id);
                    // An empty path means the folder step failed; the entry is skipped without
                    // downloading.
                    if (string.IsNullOrEmpty(localIconPath))
                    {
                        continue;
                    }

                    var downloadIcon = downloadIconManager.DownloadIcon(shortcut.IconUrl, localIconPath);
                    // The download result is only logged. The shortcut is still created when the
                    // icon failed, pointing at an icon path that may not exist.
                    log.Info("Icon download ('" + shortcut.IconUrl + "' -> '" + localIconPath + "') " + (downloadIcon ? "success" : "fail") + ".");

                    var result = shortcutManager.UpdateShortcut(
                        shortcut.Id,
                        shortcut.Title,
                        localIconPath,
                        jsonPath,
                        source,
                        googleAnalyticsId,
                        true,
                        ShortcutType.Communicator,
                        false);
                    log.Info((result ? "Successfully" : "Unsuccessfully") + " created the recommended shortcut for app: " + shortcut.Id);

                    if (result)
                    {
                        // The record stores the desktop path computed from the title, with type
                        // Application and state NotInstalled.
                        uninstallData.Shortcuts.Add(
                            new Shortcut
                            {
                                AppId = shortcut.Id,
                                FilePath = shortcutPath,
                                Type = UninstallShortcutType.Application,
                                State = UninstallDataAppState.NotInstalled
                            });
                        needToSave = true;
                    }
                }

                if (needToSave)
                {
                    uninstallDataManager.Write(uninstallData);
                }
            }
            catch (Exception e)
            {
                log.Warn("CreateRecommendedShortcuts error", e);
            }
        }

        private string GetLocalIconPathForAppId(string appId)
        {
            try
            {
                // For appId "abc" the icon path is localAppDataPath/abc/abc.icon, and the folder
                // is created when absent.
                var localAppFolder = Path.Combine(localAppDataPath, appId);
                if (!fileSystemManager.DirectoryExists(localAppFolder))
                {
                    fileSystemManager.CreateDirectory(localAppFolder);
                }

                return Path.Combine(localAppFolder, appId + ".icon");
            }
            catch (Exception e)
            {
                log.Warn("GetLocalIconPathForAppId error. AppId='" + appId + "'", e);
                return string.Empty;
            }
        }
    }
}
