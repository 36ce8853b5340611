/*
 * Platform services in one interface. It covers machine and install ids derived from the local app
 * data path, process and OS bitness, admin checks and virtualization probes. It also waits for and
 * kills processes, and provides file helpers, shortcut refresh and message boxes.
 */
using System;
using System.IO;

namespace Common.Interfaces
{
	public interface IPlatformUtility
	{
		string GetPlatformName();
		string GetHwid(string localAppDataPath);
		string GetInstallId(string localAppDataPath);
		bool IsGuid(string guid);
		void ShowMessageBoxProcess(string caption, string message);
		void RefreshShortcuts(bool isQuietMode);
		void GetMacAndIpAddress(out string macAddress, out string ipAddress);
		bool ModuleContainsFunction(string moduleName, string methodName);
		bool Is64BitProcess();
		bool Is64BitOperatingSystem();
		bool IsRunningUnderAdmin();
		/// <summary>
		/// The bool? return allows a third, null outcome besides true and false; the detail text
		/// comes back through virtData.
		/// </summary>
		bool? CheckVirtualization(string installPath, bool isWindows7, bool is64BitOS, bool isQuite, out string virtData);
		bool? CheckVirtualizationVBox(string installPath);
		string GetWindowsProductName();
		bool? IsVirtualizationEnabled(string installPath, bool isQuite);
		bool IsPlayerRunning();
		bool WaitProcessForExit(uint pid, int timeoutMs);
		bool IsProcessRunning(uint pid);
		bool KillProcess(string processName);
		bool SafeCreateDirectory(string path);
		void ForceSaveFile(string path, string contents);
		void ForceWriteBytesToFile(string path, byte[] contents);
		bool IsFileLocked(FileInfo file);
		/// <summary>
		/// Takes a TimeSpan timeout, unlike WaitProcessForExit, which takes milliseconds as an int.
		/// </summary>
		bool WaitFileReady(string path, TimeSpan timeout);
	}
}
