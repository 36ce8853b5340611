/*
 * Runs the recommended-shortcut manager over lists of pinned apps. It uses real shell links on a
 * temporary Desktop folder, icons served by a local test HTTP server and uninstall data in a
 * temporary JSON file. The counting wrapper around the uninstall data lets the tests check how
 * many reads and writes were made. Together the tests cover the shortcut and icon made for each
 * app, the entries that are skipped, and an empty or missing list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Calrelio.ServiceModel.Types.Api30;
using Common.Interfaces;
using Common.Managers;
using Common.Objects;
using Stubs.Shell;
using Xunit;

namespace Common.Tests
{
    public sealed class RecommendedShortcutsManagerTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();
        private readonly TestHttpServer server = new TestHttpServer();
        /// <summary>
        /// Shared by the shortcut manager and the recommended-shortcut manager, so both count into
        /// the same totals.
        /// </summary>
        private readonly CountingUninstallDataManager uninstallDataManager;
        private readonly ShortcutManager shortcutManager;
        private readonly string localAppData;

        public RecommendedShortcutsManagerTests()
        {
            localAppData = folder.Combine("LocalAppData");
            uninstallDataManager = new CountingUninstallDataManager(new UninstallDataManager(folder.Combine("uninstall.json")));
            // The Desktop folder is created here because shortcuts are written into it, and the
            // only link creator is the real shell one.
            shortcutManager = new ShortcutManager(null, uninstallDataManager, new FakePlatformUtility(), folder.Combine("Install"),
                Directory.CreateDirectory(folder.Combine("Desktop")).FullName, new List<IShortcutLinkCreator> { new ShellLinkCreator() });
        }

        public void Dispose()
        {
            server.Dispose();
            folder.Dispose();
        }

        private RecommendedShortcutsManager CreateManager(List<ApplicationShortDetails31> apps)
        {
            var settings = new SourceSettingsData30 { PinToDesktopApplications = apps };
            // "42" and "partner" show up again in the shortcut arguments checked below.
            return new RecommendedShortcutsManager(new DownloadIconManager(), new FileSystemManager(), "42", "json",
                localAppData, "partner", shortcutManager, settings, uninstallDataManager);
        }

        private ApplicationShortDetails31 App(string title, string id, bool withIcon = true)
        {
            // Serves the icon even when withIcon is false; in that case only IconUrl is left null.
            server.Add($"files/{id}.png", TestImages.Png(32, 32, Color.Blue));
            return new ApplicationShortDetails31 { Title = title, Id = id, IconUrl = withIcon ? server.Url + $"files/{id}.png" : null };
        }

        [Fact]
        public void MakesShortcutWithIconForEachPinnedAppAndRecordsThemOnce()
        {
            var manager = CreateManager(new List<ApplicationShortDetails31> { App("Puzzle", "com.example.puzzle"), App("Racing", "com.example.racing") });

            manager.CreateRecommendedShortcuts();

            foreach (var id in new[] { "com.example.puzzle", "com.example.racing" })
            {
                // Each app's icon is saved as <id>.icon inside a folder named by its id under the
                // local app data path.
                using (var icon = new Icon(Path.Combine(localAppData, id, id + ".icon")))
                {
                    Assert.Equal(32, icon.Width);
                }
            }

            var link = new ShellLinkCreator().GetExistingShortcutLink(shortcutManager.GetDektopShortcutPath("Puzzle"));
            Assert.EndsWith("--source=\"partner\" --hide --from-shortcut --google-analytics-id=42 --pinned-shortcut", link.Arguments);
            var shortcuts = uninstallDataManager.Read().Shortcuts;
            // Both apps are recorded in list order as not-installed applications, with a single
            // write for the whole batch.
            Assert.Equal(new[] { "com.example.puzzle", "com.example.racing" }, shortcuts.Select(s => s.AppId));
            Assert.All(shortcuts, s => Assert.Equal(UninstallShortcutType.Application, s.Type));
            Assert.All(shortcuts, s => Assert.Equal(UninstallDataAppState.NotInstalled, s.State));
            Assert.Equal(1, uninstallDataManager.Writes);
        }

        [Fact]
        public void SkipsIncompleteEntriesAndAppsAlreadyOnDesktopOrRecorded()
        {
            // A separate manager on the same file records the app before the test, so the counters
            // start at zero. The id differs from the app's id only in case.
            new UninstallDataManager(uninstallDataManager.UninstallDataPath).AddOrUpdateAppId("COM.EXAMPLE.RECORDED", "recorded.lnk");
            // A plain file takes the shortcut path, so the app counts as already on the desktop.
            File.WriteAllText(shortcutManager.GetDektopShortcutPath("OnDesktop"), "user's own");
            var manager = CreateManager(new List<ApplicationShortDetails31>
            {
                null,
                App("NoIcon", "com.example.noicon", false),
                App(null, "com.example.notitle"),
                App("NoId", null),
                App("Recorded", "com.example.recorded"),
                App("OnDesktop", "com.example.ondesktop")
            });

            manager.CreateRecommendedShortcuts();

            // Only the user's own file remains. The null entry, the entries missing an icon URL, a
            // title or an id, the recorded app and the app already on the desktop are all skipped,
            // and the existing file keeps its contents.
            Assert.Equal(new[] { "OnDesktop.lnk" }, Directory.GetFiles(folder.Combine("Desktop")).Select(Path.GetFileName));
            Assert.Equal("user's own", File.ReadAllText(shortcutManager.GetDektopShortcutPath("OnDesktop")));
            Assert.Single(uninstallDataManager.Read().Shortcuts);
            // Nothing new was recorded, so the manager wrote nothing.
            Assert.Equal(0, uninstallDataManager.Writes);
        }

        [Fact]
        public void EmptyListReadsAndWritesNothing()
        {
            CreateManager(new List<ApplicationShortDetails31>()).CreateRecommendedShortcuts();
            CreateManager(null).CreateRecommendedShortcuts();

            // Neither an empty list nor null touched the uninstall data.
            Assert.Equal(0, uninstallDataManager.Reads);
            Assert.Equal(0, uninstallDataManager.Writes);
        }
    }
}
