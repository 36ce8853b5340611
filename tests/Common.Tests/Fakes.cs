/*
 * Test doubles for the interfaces the common library takes in. FakePlatformUtility records
 * shortcut refreshes and returns a set virtualization answer, and FailingLinkCreator stands in for
 * a shell that cannot make links. CountingUninstallDataManager wraps the real manager and counts
 * reads and writes, so tests can check how often the uninstall data was touched. Members without a
 * body throw NotImplementedException, so a call to one ends the test with that exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Interfaces;
using Common.Managers;
using Common.Objects;

namespace Common.Tests
{
    /// <summary>
    /// The caller's platform helpers: counts desktop refreshes and answers the virtualization
    /// check with a set value; what the library does not call throws.
    /// </summary>
    public class FakePlatformUtility : IPlatformUtility
    {
        /// <summary>
        /// Holds each isQuietMode value passed to RefreshShortcuts, in call order, so a test can
        /// check both how many refreshes ran and in which mode.
        /// </summary>
        public List<bool> Refreshes { get; } = new List<bool>();
        /// <summary>
        /// Returned unchanged by CheckVirtualization, so null is a possible answer as well as true
        /// or false.
        /// </summary>
        public bool? Virtualization { get; set; }

        public void RefreshShortcuts(bool isQuietMode) => Refreshes.Add(isQuietMode);
        /// <summary>
        /// Fixed to true; SystemInfoTests expects Is64BitOS to be true.
        /// </summary>
        public bool Is64BitOperatingSystem() => true;

        public bool? CheckVirtualization(string installPath, bool isWindows7, bool is64BitOS, bool isQuite, out string virtData)
        {
            // Echoes the install path into virtData, so a test can see which path the caller
            // passed in, as SystemInfoTests does.
            virtData = "checked in " + installPath;
            return Virtualization;
        }

        public string GetPlatformName() => throw new NotImplementedException();
        public string GetHwid(string localAppDataPath) => throw new NotImplementedException();
        public string GetInstallId(string localAppDataPath) => throw new NotImplementedException();
        public bool IsGuid(string guid) => throw new NotImplementedException();
        public void ShowMessageBoxProcess(string caption, string message) => throw new NotImplementedException();
        public void GetMacAndIpAddress(out string macAddress, out string ipAddress) => throw new NotImplementedException();
        public bool ModuleContainsFunction(string moduleName, string methodName) => throw new NotImplementedException();
        public bool Is64BitProcess() => throw new NotImplementedException();
        public bool IsRunningUnderAdmin() => throw new NotImplementedException();
        public bool? CheckVirtualizationVBox(string installPath) => throw new NotImplementedException();
        public string GetWindowsProductName() => throw new NotImplementedException();
        public bool? IsVirtualizationEnabled(string installPath, bool isQuite) => throw new NotImplementedException();
        public bool IsPlayerRunning() => throw new NotImplementedException();
        public bool WaitProcessForExit(uint pid, int timeoutMs) => throw new NotImplementedException();
        public bool IsProcessRunning(uint pid) => throw new NotImplementedException();
        public bool KillProcess(string processName) => throw new NotImplementedException();
        public bool SafeCreateDirectory(string path) => throw new NotImplementedException();
        public void ForceSaveFile(string path, string contents) => throw new NotImplementedException();
        public void ForceWriteBytesToFile(string path, byte[] contents) => throw new NotImplementedException();
        public bool IsFileLocked(FileInfo file) => throw new NotImplementedException();
        public bool WaitFileReady(string path, TimeSpan timeout) => throw new NotImplementedException();
    }

    /// <summary>
    /// A shell-link creator that fails: it throws, or it gives no link.
    /// </summary>
    public class FailingLinkCreator : IShortcutLinkCreator
    {
        /// <summary>
        /// Chosen at construction: true makes CreateShortcutLink throw, and false makes it return
        /// null.
        /// </summary>
        private readonly bool throws;

        public FailingLinkCreator(bool throws)
        {
            this.throws = throws;
        }

        public IShortcutLink CreateShortcutLink(string shortcutPath) => throws ? throw new InvalidOperationException("no shell") : (IShortcutLink)null;
        /// <summary>
        /// Never finds an existing link, whatever path is asked for.
        /// </summary>
        public IShortcutLink GetExistingShortcutLink(string shortcutPath) => null;
    }

    /// <summary>
    /// Counts the reads and writes that reach the real uninstall data manager.
    /// </summary>
    public class CountingUninstallDataManager : IUninstallDataManager
    {
        /// <summary>
        /// The real manager that every counted call is passed on to, so the data on disk changes
        /// just as it would without the wrapper.
        /// </summary>
        private readonly UninstallDataManager inner;

        public CountingUninstallDataManager(UninstallDataManager inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// Reads counts every Read call, including the ones a test makes itself to inspect the
        /// data.
        /// </summary>
        public int Reads { get; private set; }
        public int Writes { get; private set; }

        /// <summary>
        /// Passed through without counting.
        /// </summary>
        public string UninstallDataPath => inner.UninstallDataPath;
        public UninstallData Read() { Reads++; return inner.Read(); }
        public bool Write(UninstallData uninstallData) { Writes++; return inner.Write(uninstallData); }
        /// <summary>
        /// The remaining members throw, so only Read, Write and the path can be used through this
        /// wrapper.
        /// </summary>
        public void AddFileIfNotExist(UninstallData uninstallData, string filePath, string appId = "") => throw new NotImplementedException();
        public void AddExeNameIfNotExist(UninstallData uninstallData, string exeName) => throw new NotImplementedException();
        public void SetShortcutUrl(UninstallData uninstallData, string shortcutUrl, UninstallDataManager.SetRule setRule) => throw new NotImplementedException();
        public bool AddOrUpdateAppId(string appId, string desktopShortcutPath, UninstallDataAppState state = UninstallDataAppState.Installed) => throw new NotImplementedException();
        public void ChangeAppsState(Dictionary<string, UninstallDataAppState> appStates) => throw new NotImplementedException();
    }
}
