/*
 * These xUnit tests cover UninstallDataManager: reading and writing its file, case-insensitive
 * de-duplication of files, exe names and app ids, the IfEmpty and Always rules for the shortcut
 * URL, and reporting a failed write. Some tests work only on an in-memory UninstallData, with a
 * path the test never reads or writes. Others go through a file in a TempFolder that is disposed
 * when the test ends.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Managers;
using Common.Objects;
using Xunit;

namespace Common.Tests
{
    public class UninstallDataManagerTests
    {
        [Fact]
        public void MissingFileReadsAsEmptyDataThenWrittenDataReadsBack()
        {
            using (var folder = new TempFolder())
            {
                var manager = new UninstallDataManager(folder.Combine("uninstall.json"));
                // The file does not exist yet, and the test expects Read to return empty data
                // instead of failing.
                var data = manager.Read();
                Assert.Empty(data.Shortcuts);

                manager.AddFileIfNotExist(data, @"C:\App\app.exe", "com.example.app");
                manager.AddExeNameIfNotExist(data, "app.exe");
                manager.SetShortcutUrl(data, "http://store/app", UninstallDataManager.SetRule.IfEmpty);
                data.Shortcuts.Add(new Shortcut { AppId = "com.example.app", FilePath = "app.lnk", Type = UninstallShortcutType.Communicator });
                Assert.True(manager.Write(data));

                // A second manager on the same path is used, so the assertions rest on what Write
                // put in the file, not on the first manager.
                var read = new UninstallDataManager(manager.UninstallDataPath).Read();
                Assert.Equal("com.example.app", read.Files.Single().AppId);
                Assert.Equal("app.exe", read.ExeNames.Single());
                Assert.Equal("http://store/app", read.ShortcutUrl);
                Assert.Equal(UninstallShortcutType.Communicator, read.Shortcuts.Single().Type);
            }
        }

        [Fact]
        public void RepeatedAddsLeaveNoDuplicates()
        {
            var manager = new UninstallDataManager("unused.json");
            var data = new UninstallData();

            manager.AddFileIfNotExist(data, @"C:\App\app.exe");
            // The same path in other casing, even with a different app id, is treated as a
            // duplicate, so only the first entry remains.
            manager.AddFileIfNotExist(data, @"c:\app\APP.EXE", "other");
            manager.AddExeNameIfNotExist(data, "app.exe");
            manager.AddExeNameIfNotExist(data, "App.Exe");
            manager.AddExeNameIfNotExist(data, "other.exe");

            Assert.Single(data.Files);
            // Insertion order is kept, and "App.Exe" is dropped as a case-insensitive repeat of
            // "app.exe".
            Assert.Equal(new[] { "app.exe", "other.exe" }, data.ExeNames);
        }

        [Fact]
        public void ShortcutUrlFollowsTheRule()
        {
            var manager = new UninstallDataManager("unused.json");
            var data = new UninstallData();

            manager.SetShortcutUrl(data, "first", UninstallDataManager.SetRule.IfEmpty);
            // IfEmpty leaves the URL alone once it is set, so "second" is ignored.
            manager.SetShortcutUrl(data, "second", UninstallDataManager.SetRule.IfEmpty);
            Assert.Equal("first", data.ShortcutUrl);

            manager.SetShortcutUrl(data, "third", UninstallDataManager.SetRule.Always);
            Assert.Equal("third", data.ShortcutUrl);
        }

        [Fact]
        public void AddOrUpdateAppIdAddsOnceThenUpdatesIgnoringCase()
        {
            using (var folder = new TempFolder())
            {
                var manager = new UninstallDataManager(folder.Combine("uninstall.json"));

                Assert.True(manager.AddOrUpdateAppId("com.example.app", "old.lnk", UninstallDataAppState.NotInstalled));
                // The differently cased id with no state argument updates the existing entry: the
                // test expects the first casing of the id, the new path, state Installed and type
                // Application.
                Assert.True(manager.AddOrUpdateAppId("COM.EXAMPLE.APP", "new.lnk"));

                var shortcut = manager.Read().Shortcuts.Single();
                Assert.Equal("com.example.app", shortcut.AppId);
                Assert.Equal("new.lnk", shortcut.FilePath);
                Assert.Equal(UninstallDataAppState.Installed, shortcut.State);
                Assert.Equal(UninstallShortcutType.Application, shortcut.Type);
            }
        }

        [Fact]
        public void AddOrUpdateAppIdReportsAFailedWrite()
        {
            using (var folder = new TempFolder())
            {
                // A folder stands where the file should be written.
                Assert.False(new UninstallDataManager(folder.Path).AddOrUpdateAppId("com.example.app", "app.lnk"));
            }
        }

        [Fact]
        public void ChangeAppsStateSetsOnlyTheListedApps()
        {
            using (var folder = new TempFolder())
            {
                var manager = new UninstallDataManager(folder.Combine("uninstall.json"));
                manager.AddOrUpdateAppId("one", "one.lnk");
                manager.AddOrUpdateAppId("two", "two.lnk");

                // Keys match ids without regard to case, so "ONE" changes "one", while "two",
                // absent from the map, keeps Installed.
                manager.ChangeAppsState(new Dictionary<string, UninstallDataAppState> { { "ONE", UninstallDataAppState.Disabled } });

                var states = manager.Read().Shortcuts.ToDictionary(s => s.AppId, s => s.State);
                Assert.Equal(UninstallDataAppState.Disabled, states["one"]);
                Assert.Equal(UninstallDataAppState.Installed, states["two"]);
            }
        }
    }
}
