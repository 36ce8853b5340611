using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Common.Interfaces;
using Common.Managers;
using Common.Objects;
using Stubs.Shell;
using Xunit;

namespace Common.Tests
{
    public sealed class ShortcutManagerTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();
        private readonly FakePlatformUtility utility = new FakePlatformUtility();
        private readonly UninstallDataManager uninstallDataManager;
        private readonly string desktop;
        private readonly string iconPath;

        public ShortcutManagerTests()
        {
            desktop = Directory.CreateDirectory(folder.Combine("Desktop")).FullName;
            uninstallDataManager = new UninstallDataManager(folder.Combine("uninstall.json"));
            iconPath = folder.Combine("puzzle.icon");
            // PNG bytes under a .icon name; making the shortcut must convert the file in place.
            File.WriteAllBytes(iconPath, TestImages.Png(48, 48, Color.Red));
        }

        public void Dispose() => folder.Dispose();

        private ShortcutManager CreateManager(params IShortcutLinkCreator[] creators)
        {
            // With no creators given, the real shell link creator is used.
            return new ShortcutManager(null, uninstallDataManager, utility, folder.Combine("Install"), desktop,
                creators.Length == 0 ? new List<IShortcutLinkCreator> { new ShellLinkCreator() } : creators.ToList(), true);
        }

        [Fact]
        public void MakesLinkConvertsPngIconAndRecordsShortcut()
        {
            var manager = CreateManager();

            Assert.True(manager.UpdateShortcut("com.example.puzzle", "Puzzle", iconPath, "json", "partner", "42", updateUninstallData: true));

            var path = manager.GetDektopShortcutPath("Puzzle");
            var link = new ShellLinkCreator().GetExistingShortcutLink(path);
            Assert.Equal(folder.Combine("Install/Communicator.exe"), link.TargetPath);
            Assert.Equal("--appId=com.example.puzzle --source=\"partner\" --hide --from-shortcut --google-analytics-id=42", link.Arguments);
            Assert.Equal(iconPath, link.IconLocation);
            Assert.Equal("Puzzle", link.Description);
            // The PNG written in the constructor now loads as an icon, so it was converted.
            using (var icon = new Icon(iconPath))
            {
                Assert.Equal(48, icon.Width);
            }

            var shortcut = uninstallDataManager.Read().Shortcuts.Single();
            Assert.Equal(path, shortcut.FilePath);
            Assert.Equal(UninstallShortcutType.Communicator, shortcut.Type);
            Assert.Equal(UninstallDataAppState.Installed, shortcut.State);
            // One desktop refresh, made in quiet mode.
            Assert.Equal(new[] { true }, utility.Refreshes);
        }

        [Theory]
        [InlineData(ShortcutType.Communicator, UninstallShortcutType.Communicator)]
        [InlineData(ShortcutType.Url, UninstallShortcutType.Url)]
        [InlineData(ShortcutType.Calrelio, UninstallShortcutType.Calrelio)]
        public void LinkCarriesTargetFolderAndArgumentsOfItsType(ShortcutType type, UninstallShortcutType recordedType)
        {
            var manager = CreateManager();

            Assert.True(manager.UpdateShortcut("app", "App", iconPath, "http://store/app", "partner", null, true, type, true));

            var link = new ShellLinkCreator().GetExistingShortcutLink(manager.GetDektopShortcutPath("App"));
            // Expected values come from the manager's own getters, so only the link written is
            // checked, not how each value is built.
            Assert.Equal(manager.GetTargetPath(type), link.TargetPath);
            // A null working directory shows up on the link as an empty string.
            Assert.Equal(manager.GetWorkingDir(type) ?? string.Empty, link.WorkingDirectory);
            Assert.Equal(manager.GetArguments("app", "http://store/app", "partner", null, true, type), link.Arguments);
            Assert.Equal(recordedType, uninstallDataManager.Read().Shortcuts.Single().Type);
        }

        [Fact]
        public void ExistingLinkGetsNewArgumentsAndIconOnly()
        {
            var manager = CreateManager();
            manager.UpdateShortcut("app", "App", iconPath, "json", "partner", null, updateUninstallData: true);
            // The install path changes before the second call, so the check below can show that
            // the target was kept.
            manager.ChangeInstallPath(folder.Combine("Moved"));
            var newIcon = folder.Combine("new.icon");
            File.Copy(iconPath, newIcon);

            Assert.True(manager.UpdateShortcut("app", "App", newIcon, "json", "other", null));

            var link = new ShellLinkCreator().GetExistingShortcutLink(manager.GetDektopShortcutPath("App"));
            // An existing link keeps its old target; only the arguments and the icon are updated.
            Assert.Equal(folder.Combine("Install/Communicator.exe"), link.TargetPath);
            Assert.Contains("--source=\"other\"", link.Arguments);
            Assert.Equal(newIcon, link.IconLocation);
            // Updating an existing link adds no second record.
            Assert.Single(uninstallDataManager.Read().Shortcuts);
        }

        [Fact]
        public void ShortcutTheUserDeletedIsNotMadeAgain()
        {
            var manager = CreateManager();
            // A record for this app (upper-case id) whose file is missing means the user deleted
            // the shortcut.
            uninstallDataManager.AddOrUpdateAppId("APP", folder.Combine("gone.lnk"));

            Assert.False(manager.UpdateShortcut("app", "App", iconPath, "json", "partner", null));

            Assert.False(File.Exists(manager.GetDektopShortcutPath("App")));
            // Nothing was made, so the desktop is not refreshed.
            Assert.Empty(utility.Refreshes);
        }

        [Fact]
        public void MissingIconStillMakesTheLink()
        {
            var manager = CreateManager();

            // A missing icon file does not stop the link from being made.
            Assert.True(manager.UpdateShortcut("app", "App", folder.Combine("missing.icon"), "json", "partner", null));
            Assert.True(File.Exists(manager.GetDektopShortcutPath("App")));
        }

        [Fact]
        public void FailingCreatorsPassToTheNext()
        {
            // The first creator throws and the second gives null; both are passed over for the
            // third.
            var manager = CreateManager(new FailingLinkCreator(true), new FailingLinkCreator(false), new ShellLinkCreator());

            Assert.True(manager.UpdateShortcut("app", "App", iconPath, "json", "partner", null));
            Assert.True(File.Exists(manager.GetDektopShortcutPath("App")));
        }

        [Fact]
        public void NoWorkingCreatorMakesNothing()
        {
            var manager = CreateManager(new FailingLinkCreator(true), new FailingLinkCreator(false));

            Assert.False(manager.UpdateShortcut("app", "App", iconPath, "json", "partner", null, updateUninstallData: true));
            Assert.Empty(utility.Refreshes);
            // Even with updateUninstallData, nothing is recorded when no link was made.
            Assert.Empty(uninstallDataManager.Read().Shortcuts);
        }

        [Fact]
        public void DeleteShortcutRemovesFileAndRecordIgnoringCase()
        {
            var manager = CreateManager();
            manager.UpdateShortcut("com.example.puzzle", "Puzzle", iconPath, "json", "partner", null, updateUninstallData: true);
            manager.UpdateShortcut("other", "Other", iconPath, "json", "partner", null, updateUninstallData: true);

            // The app id is matched ignoring case.
            manager.DeleteShortcut("Com.Example.Puzzle");

            Assert.False(File.Exists(manager.GetDektopShortcutPath("Puzzle")));
            Assert.Equal("other", uninstallDataManager.Read().Shortcuts.Single().AppId);
        }

        [Fact]
        public void DeleteShortcutWithEmptyOrUnknownId()
        {
            var manager = CreateManager();
            manager.UpdateShortcut("app", "App", iconPath, "json", "partner", null, updateUninstallData: true);

            // An empty id is rejected; an unknown id is a no-op.
            Assert.Throws<ArgumentException>(() => manager.DeleteShortcut(""));
            manager.DeleteShortcut("unknown");

            Assert.True(File.Exists(manager.GetDektopShortcutPath("App")));
            Assert.Single(uninstallDataManager.Read().Shortcuts);
        }
    }
}
