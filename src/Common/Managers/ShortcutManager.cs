/*
 * Creates, updates and deletes desktop .lnk shortcuts and keeps a record of them in uninstall
 * data. UpdateShortcut builds the shortcut path, target, working directory and arguments from the
 * shortcut type, and refuses to add a new shortcut for an appId already recorded. It makes sure
 * the icon is in icon format, asks each link creator in list order until one succeeds, refreshes
 * the desktop and optionally records the shortcut. DeleteShortcut uses those records to find and
 * remove the file and its entries. installPath is the only field that changes after construction,
 * through ChangeInstallPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Extensions;
using Common.Interfaces;
using Common.Objects;
using Common.Utils;
using log4net;

namespace Common.Managers
{
    public class ShortcutManager : IShortcutManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IStatistics statistics;
        private readonly IUninstallDataManager uninstallDataManager;
        private readonly IPlatformUtility utility;
        private readonly string desktopPath;

        /// <summary>
        /// UpdateShortcut tries these in list order; the first creator that saves a link wins and
        /// the rest are skipped.
        /// </summary>
        private readonly List<IShortcutLinkCreator> shortcutLinkCreators;
        private readonly IFileSystemManager fileSystemManager;
        /// <summary>
        /// Called with isQuiteMode after every successful create or update, never after a failure.
        /// </summary>
        private readonly Action<bool> desktopRefreshAction;
        private readonly bool isQuiteMode;
        /// <summary>
        /// Not readonly: ChangeInstallPath replaces it, and later calls to GetTargetPath and
        /// GetWorkingDir use the new value.
        /// </summary>
        private string installPath;

        /// <summary>
        /// Uses the real file system and binds utility.RefreshShortcuts as the refresh action, so
        /// utility must not be null here.
        /// </summary>
        public ShortcutManager(
            IStatistics statistics,
            IUninstallDataManager uninstallDataManager,
            IPlatformUtility utility,
            string installPath,
            string desktopPath,
            List<IShortcutLinkCreator> shortcutLinkCreators,
            bool? isQuiteMode = default)
            : this(statistics, uninstallDataManager, utility, installPath, desktopPath, shortcutLinkCreators, new FileSystemManager(),
                   utility.RefreshShortcuts, isQuiteMode)
        {
        }

        public ShortcutManager(
            IStatistics statistics,
            IUninstallDataManager uninstallDataManager,
            IPlatformUtility utility,
            string installPath,
            string desktopPath,
            List<IShortcutLinkCreator> shortcutLinkCreators,
            IFileSystemManager fileSystemManager,
            Action<bool> desktopRefreshAction,
            bool? isQuiteMode = default)
        {
            this.statistics = statistics;
            this.uninstallDataManager = uninstallDataManager;
            this.utility = utility;
            this.installPath = installPath;
            this.desktopPath = desktopPath;

            this.shortcutLinkCreators = shortcutLinkCreators;
            this.fileSystemManager = fileSystemManager;
            this.desktopRefreshAction = desktopRefreshAction;
            // Both null and false mean not quiet.
            this.isQuiteMode = isQuiteMode == true;
        }

        /// <summary>
        /// Affects only shortcuts created afterwards. An existing link keeps its target, because
        /// updates rewrite only its arguments and icon.
        /// </summary>
        public void ChangeInstallPath(string path)
        {
            installPath = path;
        }

        /// <summary>
        /// The name goes through NormalizePath before .lnk is appended, and the file always sits
        /// directly in desktopPath.
        /// </summary>
        public string GetDektopShortcutPath(string name)
        {
            string fileName = $"{name.NormalizePath()}.lnk";
            string fullPath = Path.Combine(desktopPath, fileName);

            return fullPath;
        }

        /// <summary>
        /// With installPath C:\App, Communicator gives C:\App\Communicator.exe and Calrelio gives
        /// C:\App\calrelio\calrelio.exe. Url shortcuts run cmd.exe, and any unlisted type falls to
        /// Communicator.
        /// </summary>
        public string GetTargetPath(ShortcutType shortcutType = ShortcutType.Communicator)
        {
            switch (shortcutType)
            {
                case ShortcutType.Url:
                    return "cmd.exe";
                case ShortcutType.Calrelio:
                    // Calrelio launches from its own subfolder under the install path, which also
                    // serves as its working directory.
                    return Path.Combine(GetWorkingDir(shortcutType), "calrelio.exe");
                case ShortcutType.Communicator:
                default:
                    return Path.Combine(installPath, "Communicator.exe");
            }
        }

        /// <summary>
        /// Which parameters matter depends on shortcutType. Url uses only jsonPath, as the address.
        /// Calrelio uses jsonPath, source and googleAnalyticsId. Communicator uses all of them
        /// except jsonPath.
        /// </summary>
        public string GetArguments(
            string appId,
            string jsonPath,
            string source,
            string googleAnalyticsId,
            bool isRecommended = false,
            ShortcutType shortcutType = ShortcutType.Communicator)
        {
            switch (shortcutType)
            {
                case ShortcutType.Url:
                    // The empty quoted string is the window title for start. Double quotes in the
                    // address become %22 so they cannot end the quoted argument: a"b gives /c
                    // start "" "a%22b". A null jsonPath gives an empty address.
                    return $"/c start \"\" \"{jsonPath?.Replace("\"", "%22")}\"";
                case ShortcutType.Calrelio:
                    // Starts with a space, unlike the Communicator arguments; appId and
                    // isRecommended are ignored here.
                    string calrelioShortcutArguments = $" --calrelio-json=\"{jsonPath}\" --source=\"{source}\"";

                    if (!string.IsNullOrEmpty(googleAnalyticsId))
                    {
                        calrelioShortcutArguments += $" --google-analytics-id={googleAnalyticsId}";
                    }

                    return calrelioShortcutArguments;
                case ShortcutType.Communicator:
                default:
                    // appId and the analytics id go unquoted, so they must not contain spaces. For
                    // example, appId 42, source web, no analytics id and isRecommended true give
                    // --appId=42 --source="web" --hide --from-shortcut --pinned-shortcut.
                    string communicatorShortcutArguments = $"--appId={appId} --source=\"{source}\" --hide --from-shortcut";
                    if (!string.IsNullOrEmpty(googleAnalyticsId))
                    {
                        communicatorShortcutArguments += $" --google-analytics-id={googleAnalyticsId}";
                    }

                    if (isRecommended)
                    {
                        communicatorShortcutArguments += " --pinned-shortcut";
                    }

                    return communicatorShortcutArguments;
            }
        }

        public string GetWorkingDir(ShortcutType shortcutType = ShortcutType.Communicator)
        {
            // Only Calrelio shortcuts get a working directory; other types get null.
            return shortcutType == ShortcutType.Calrelio ? Path.Combine(installPath, "calrelio") : null;
        }

        /// <summary>
        /// Returns false when a new shortcut is blocked by an existing uninstall record, or when no
        /// creator manages to save a link, and true otherwise. A missing icon alone does not stop
        /// it.
        /// </summary>
        public bool UpdateShortcut(string appId, string name, string iconPath, string jsonPath, string source, string googleAnalyticsId, bool isRecommended = false, ShortcutType shortcutType = ShortcutType.Communicator, bool updateUninstallData = false)
        {
            string shortcutPath = GetDektopShortcutPath(name);
            string workingDir = GetWorkingDir(shortcutType);
            string targetPath = GetTargetPath(shortcutType);
            string arguments = GetArguments(appId, jsonPath, source, googleAnalyticsId, isRecommended, shortcutType);

            log.Info(
                $"Create / update a shortcut. Path: '{shortcutPath}'. Target: '{targetPath}'. Working dir: '{workingDir}'. Icon: '{iconPath}'. Args: '{arguments}'. Name: '{name}'.");

            if (!fileSystemManager.FileExists(iconPath))
            {
                log.Error($"Shortcut icon '{iconPath}' doesn't exists.");
            }

            // The duplicate check applies only when the .lnk file is absent. An existing shortcut
            // is therefore still updated, but no second shortcut is created for an appId already
            // recorded, for example under another name.
            if (!fileSystemManager.FileExists(shortcutPath) && ExistSimilarInUninstallData(appId))
            {
                log.Warn($"Detected a similar shortcut for appId: '{appId}'. A new shortcut willn't be created.");
                return false;
            }

            // Input and output are the same path, so a non-icon image is overwritten in place with
            // its converted form. A failed conversion is logged, but the shortcut is still made.
            PrepareIconBeforeUse(iconPath, iconPath, PngIconConverter.ConvertToIcon);

            bool isCreated = false;
            // An exception from one creator is logged and the next one is tried. isCreated keeps
            // the last result, so it is true only if some creator succeeded.
            foreach (IShortcutLinkCreator shortcutLinkCreator in shortcutLinkCreators)
            {
                try
                {
                    isCreated = UpdateShortcutInternal(shortcutLinkCreator, shortcutPath, targetPath, workingDir, iconPath, arguments,
                                                       name);

                    if (isCreated)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    log.Warn($"Update shortcut via {shortcutLinkCreator.GetType().Name} throws error.", ex);
                }
            }

            if (!isCreated)
            {
                SendError($"Can't create the shortcut by path '{shortcutPath}'.");
                return false;
            }

            desktopRefreshAction(isQuiteMode);

            if (updateUninstallData)
            {
                UpdateUninstallData(appId, shortcutPath, shortcutType);
            }

            return true;
        }

        /// <summary>
        /// An empty appId throws. An appId with no record only logs a warning and writes nothing.
        /// Matching ignores case throughout.
        /// </summary>
        public void DeleteShortcut(string appId)
        {
            if (string.IsNullOrEmpty(appId))
            {
                throw new ArgumentException("Cannot be null or whitespace.", "appId");
            }

            UninstallData uninstallData = uninstallDataManager.Read();

            if (uninstallData.Shortcuts.All(x => !string.Equals(x?.AppId, appId, StringComparison.OrdinalIgnoreCase)))
            {
                log.Warn($"Uninstall Data doesn't exists for appId='{appId}'.");
                return;
            }

            // Only the first matching entry's file is deleted, but the filter below removes every
            // entry with that appId. If the delete fails, the failure is reported and the entries
            // are still removed.
            string filePath = uninstallData.Shortcuts.FirstOrDefault(val => string.Equals(val.AppId, appId, StringComparison.OrdinalIgnoreCase))?.FilePath;

            if (!string.IsNullOrEmpty(filePath) && fileSystemManager.FileExists(filePath))
            {
                try
                {
                    fileSystemManager.FileDelete(filePath);
                }
                catch (Exception ex)
                {
                    SendError($"Error during deleting of shortcut: {filePath}.", ex);
                }
            }

            log.Info($"Delete shortcut: '{filePath}' for '{appId}'");

            uninstallData.Shortcuts = uninstallData.Shortcuts.Where(val => !string.Equals(val.AppId, appId, StringComparison.OrdinalIgnoreCase)).ToList();
            uninstallDataManager.Write(uninstallData);
        }

        /// <summary>
        /// With no exceptions, one error is logged and sent. With several, each is logged and sent
        /// separately, wrapped with the same message. statistics may be null, in which case only
        /// logging happens.
        /// </summary>
        private void SendError(string message, params Exception[] exceptions)
        {
            if (exceptions == null || exceptions.Length == 0)
            {
                log.Error(message);
                statistics?.SendException(new Exception(message));
                return;
            }

            foreach (Exception ex in exceptions)
            {
                log.Error(message, ex);
                statistics?.SendException(new Exception(message, ex));
            }
        }

        /// <summary>
        /// Returns false only when the creator cannot make a new link; exceptions propagate to the
        /// loop in UpdateShortcut. An existing link gets only new arguments and icon, so its
        /// target, working directory and description stay as they were. A new link gets all five
        /// values, with the shortcut name as its description.
        /// </summary>
        private bool UpdateShortcutInternal(
            IShortcutLinkCreator shortcutLinkCreator,
            string shortcutPath,
            string targetPath,
            string workingDir,
            string iconPath,
            string arguments,
            string description = "")
        {
            IShortcutLink link = shortcutLinkCreator.GetExistingShortcutLink(shortcutPath);

            if (link == null)
            {
                IShortcutLink shellLink = shortcutLinkCreator.CreateShortcutLink(shortcutPath);
                if (shellLink == null)
                {
                    return false; // can't create link.
                }

                shellLink.TargetPath = targetPath;
                shellLink.WorkingDirectory = workingDir;
                shellLink.Arguments = arguments;
                shellLink.Description = description;
                shellLink.IconLocation = iconPath;
                shellLink.Save();
            }
            else
            {
                // Update
                link.Arguments = arguments;
                link.IconLocation = iconPath;

                link.Save();
            }

            return true; // created & updated
        }

        private void UpdateUninstallData(string appId, string shortcutPath, ShortcutType shortcutType)
        {
            UninstallShortcutType uninstallShortcutType;
            switch (shortcutType)
            {
                case ShortcutType.Calrelio:
                    uninstallShortcutType = UninstallShortcutType.Calrelio;
                    break;
                case ShortcutType.Communicator:
                    uninstallShortcutType = UninstallShortcutType.Communicator;
                    break;
                // Every type other than Calrelio and Communicator, including Url, is recorded as
                // Url.
                default:
                    uninstallShortcutType = UninstallShortcutType.Url;
                    break;
            }

            try
            {
                UninstallData uninstallData = uninstallDataManager.Read();
                // Missing data or a missing Shortcuts list goes through the catch below, so it is
                // reported and nothing is written.
                if (uninstallData?.Shortcuts == null)
                {
                    throw new NullReferenceException("Uninstall Data has no Shortcuts section.");
                }

                // The entry is not added, and nothing is written, if its appId or its file path is
                // already recorded; both are compared ignoring case. An empty appId skips only the
                // appId check.
                if (!string.IsNullOrEmpty(appId) &&
                    uninstallData.Shortcuts.Any(x => string.Equals(x?.AppId, appId, StringComparison.OrdinalIgnoreCase)))
                {
                    log.Warn($"Existing Uninstall Data already have shortcut for appId='{appId}'.");
                    return;
                }

                if (uninstallData.Shortcuts.Any(x => string.Equals(x?.FilePath, shortcutPath, StringComparison.OrdinalIgnoreCase)))
                {
                    log.Warn($"Existing Uninstall Data already have reference to '{shortcutPath}' file.");
                    return;
                }

                // New entries are always recorded as Installed.
                uninstallData.Shortcuts.Add(new Shortcut
                                            {
                                                AppId = appId,
                                                FilePath = shortcutPath,
                                                Type = uninstallShortcutType,
                                                State = UninstallDataAppState.Installed
                                            });

                uninstallDataManager.Write(uninstallData);
            }
            catch (Exception ex)
            {
                SendError("Error during updating of Uninstall Data.", ex);
            }
        }

        private bool ExistSimilarInUninstallData(string appId)
        {
            UninstallData uninstallData = uninstallDataManager.Read();

            // Returns false, rather than throwing, when the data or its Shortcuts list is null.
            return uninstallData?.Shortcuts?.Any(s => string.Equals(s?.AppId, appId, StringComparison.OrdinalIgnoreCase)) == true;
        }

        /// <summary>
        /// Returns true without touching the file when it already loads as an icon. Otherwise it
        /// converts the file with convertFunc and returns that result, and conversion errors give
        /// false. Any other exception type from the Icon constructor is not caught here.
        /// </summary>
        internal bool PrepareIconBeforeUse(string inputIconPath, string outputIconPath, Func<Stream, Stream, bool> convertFunc)
        {
            try
            {
                // If the file is icon
                using (System.Drawing.Icon icon = new System.Drawing.Icon(inputIconPath))
                {
                    log.Info($"The file '{inputIconPath}' is a real icon file.");
                    return true;
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is Win32Exception || ex is IOException)
            {
                try
                {
                    log.Warn($"The file '{inputIconPath}' isn't an icon format file.");
                    log.Info($"Trying to convert the file '{inputIconPath}' to icon format.");

                    bool isConverted;

                    // The whole input is read into memory before the output is opened.
                    // UpdateShortcut passes the same path for both, and FileMode.Create truncates
                    // that file on open.
                    using (MemoryStream inputStream = new MemoryStream(fileSystemManager.FileReadAllBytes(inputIconPath)))
                    {
                        // Tool have to overwrite existing icon file. That's why "using" of FileMode.Create
                        using (Stream outputStream =
                            fileSystemManager.FileOpen(outputIconPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                        {
                            isConverted = convertFunc(inputStream, outputStream);
                        }
                    }

                    if (isConverted)
                    {
                        log.Info($"The file '{outputIconPath}' was successfully converted to an icon.");
                    }
                    else
                    {
                        log.Warn($"The file '{inputIconPath}' couldn't be converted to an icon.");
                    }

                    return isConverted;
                }
                catch (Exception exception)
                {
                    log.Warn("PrepareIconBeforeUse error.", exception);
                    return false;
                }
            }
        }
    }
}
