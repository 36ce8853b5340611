/*
 * Runs the installer's steps once against a work folder and prints what each step produced. The
 * app data parsed from the installer name supplies the source and Google id to every later step.
 * One UninstallDataManager instance is given to both ShortcutManager and
 * RecommendedShortcutsManager, so the shortcuts they record can be read back from the same
 * uninstall.json afterwards. The exit code is 2 when no argument is given, 1 when the name fits no
 * template and 0 after all steps ran.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Interfaces;
using Common.Managers;
using log4net;
using log4net.Config;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Stubs.Shell;

namespace Example
{
    /// <summary>
    /// Does the installer's part: parses its file name, gets the source settings, makes the
    /// recommended desktop shortcuts and keeps the user configuration, all in example/work.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: Example.exe <installer file name> [store url]");
                // Exit code 2 marks a missing argument, kept apart from 1, which marks a name that
                // cannot be parsed.
                return 2;
            }

            // BasicConfigurator sends log4net output to the console, and a root level of Info
            // hides the managers' Debug messages.
            BasicConfigurator.Configure();
            ((Hierarchy)LogManager.GetRepository()).Root.Level = Level.Info;

            var storeUrl = args.Length > 1 ? args[1] : "http://127.0.0.1:8085/";
            // The folder is three levels above the executable's folder; CreateDirectory makes it
            // when absent, and FullName resolves the ".." parts into the absolute path printed
            // below.
            var work = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "work");
            work = Directory.CreateDirectory(work).FullName;
            Console.WriteLine($"Work folder: {work}");

            // 1. The installer's file name.
            var appData = CommonAppDataManager.ParseCommonAppData(args[0]);
            // ParseCommonAppData gives null rather than throwing for a null, empty or unmatched
            // name, so this check is the only guard before appData is used.
            if (appData == null)
            {
                Console.WriteLine($"'{args[0]}' is not an installer name of the form Title_AppId_Source[_GoogleId].exe.");
                return 1;
            }

            Console.WriteLine($"Title: {appData.GameTitle}, app id: {appData.AppId}, source: {appData.Source}, Google id: {appData.GoogleAnalyticsId}");

            // 2. The source settings, with a backup for when the store cannot be reached.
            var backupManager = new SourceSettingsBackupManager(Path.Combine(work, SourceSettingsBackupManager.BackupFilename));
            var settings = new SourceSettingsProvider(backupManager, appData.Source, storeUrl, storeUrl + "faq").GetSourceSettings();
            Console.WriteLine($"Product: {settings.ProductName}, FAQ: {settings.FaqUrl}");
            foreach (var app in settings.PinToDesktopApplications)
            {
                Console.WriteLine($"Pinned app: {app.Title} ({app.Id}), icon: {app.IconUrl}");
            }

            // 3. The recommended desktop shortcuts, through the Windows Shell stand-in.
            var desktop = Directory.CreateDirectory(Path.Combine(work, "Desktop")).FullName;
            var uninstallDataManager = new UninstallDataManager(Path.Combine(work, "uninstall.json"));
            // The count is taken before any shortcut is made, because uninstall.json stays in the
            // work folder between runs; the loop below skips that many entries. An entry updated
            // in place rather than appended is therefore not printed as new.
            var recorded = uninstallDataManager.Read().Shortcuts.Count;
            var linkCreator = new ShellLinkCreator();
            var shortcutManager = new ShortcutManager(null, uninstallDataManager, null, Path.Combine(work, "Install"), desktop,
                new List<IShortcutLinkCreator> { linkCreator }, new FileSystemManager(), quiet => { });
            new RecommendedShortcutsManager(new DownloadIconManager(), new FileSystemManager(), appData.GoogleAnalyticsId, null,
                Path.Combine(work, "LocalAppData"), appData.Source, shortcutManager, settings, uninstallDataManager).CreateRecommendedShortcuts();

            var shortcuts = uninstallDataManager.Read().Shortcuts;
            foreach (var shortcut in shortcuts.Skip(recorded))
            {
                // GetExistingShortcutLink gives null for a path with no file, so the "?." prints
                // an empty icon instead of throwing.
                Console.WriteLine($"Shortcut made: {shortcut.FilePath}, icon: {linkCreator.GetExistingShortcutLink(shortcut.FilePath)?.IconLocation}");
            }

            Console.WriteLine($"Uninstall record ({uninstallDataManager.UninstallDataPath}):");
            foreach (var shortcut in shortcuts)
            {
                Console.WriteLine($"  {shortcut.AppId}: {shortcut.FilePath} ({shortcut.Type}, {shortcut.State})");
            }

            // 4. The user configuration.
            var configurationManager = new CommonConfigurationManager(Path.Combine(work, CommonConfigurationManager.ConfigFilename));
            // The configuration is loaded, changed, saved and loaded again, so the printed
            // OptimizationInfoShown shows the value that survived the file round trip.
            var configuration = configurationManager.LoadFromFile();
            configuration.OptimizationInfoShown = true;
            configurationManager.SaveToFile(configuration);
            configuration = configurationManager.LoadFromFile();
            Console.WriteLine($"Configuration: OptimizationInfoShown={configuration.OptimizationInfoShown}, " +
                $"ShowAdOnGameStart={configuration.ShowAdOnGameStart}, DisableQuickLaunch={configuration.DisableQuickLaunch}, " +
                $"DisableLaunchFromWeb={configuration.DisableLaunchFromWeb}");

            return 0;
        }
    }
}
