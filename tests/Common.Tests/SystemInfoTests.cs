/*
 * Runs the PowerShell-based system info reader against test scripts instead of the real machine.
 * The install path is set to the script folder, and Dispose puts PATH back and clears CIM_EMPTY.
 * One test checks the values parsed from the scripts' normal output. The other sets CIM_EMPTY so
 * the queries print nothing, then clears it to see which values are asked for again.
 */
using System;
using System.Globalization;
using System.IO;
using Calrelio.Interfaces;
using Common.Windows.Utils;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// Puts the test powershell.exe first on PATH; the install path holds the test SysInfo.exe.
    /// </summary>
    public sealed class SystemInfoTests : IDisposable
    {
        /// <summary>
        /// Resolved under the app domain's base directory, where the test scripts must be found.
        /// </summary>
        private static readonly string ScriptFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemInfo");
        /// <summary>
        /// The PATH from before the test, which Dispose puts back.
        /// </summary>
        private readonly string path = Environment.GetEnvironmentVariable("PATH");
        /// <summary>
        /// Virtualization is set to true so IsVirtualizationEnabled has a known answer.
        /// </summary>
        private readonly FakePlatformUtility utility = new FakePlatformUtility { Virtualization = true };

        public SystemInfoTests()
        {
            Environment.SetEnvironmentVariable("PATH", ScriptFolder + Path.PathSeparator + path);
            // Fixes number formatting so values such as 16.0GB use a dot whatever the machine's
            // culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            // Clears the flag even when a test failed before clearing it, so it does not leak into
            // the next test.
            Environment.SetEnvironmentVariable("CIM_EMPTY", null);
        }

        private PowerShellSystemInfo Create() => new PowerShellSystemInfo(utility, new ProductSettings { InstallPath = ScriptFolder });

        [Fact]
        public void ReportsWhatTheQueriesAnswer()
        {
            var info = Create();

            Assert.Equal("Test CPU: 8 cores @ 3.00GHz", info.Cpu);
            Assert.Equal("GPU One; GPU Two (PCI 01:00.0)", info.Gpu);
            Assert.Equal("16.0GB", info.Ram);
            // RamAvailable is a number, while Ram and RamFree are formatted strings.
            Assert.Equal(16.0, info.RamAvailable);
            Assert.Equal("2.0GB", info.RamFree);
            Assert.Equal("Windows 6.1.7601 SP1", info.OS);
            Assert.Equal("Microsoft Windows 7: Professional", info.OSFriendlyName);
            Assert.Equal("x64-based PC", info.OSArchitecture);
            Assert.Equal("Test Audio", info.Sound);
            Assert.Equal("25%", info.CpuUsage);
            Assert.Equal("4.5.1; 4.8", info.DotNetVersions);
            Assert.True(info.HasDotNetFramework451);
            Assert.Equal("Test Renderer", info.OpenGL.Renderer);
            Assert.Equal("2.1", info.OpenGL.SysInfoVersion);
            Assert.True(info.Is64BitOS);
            Assert.True(info.IsVirtualizationEnabled);
            // The fake echoes the install path it was given, which shows the script folder was
            // passed to the virtualization check.
            Assert.Equal("checked in " + ScriptFolder, info.VirtualizationData);
            // Only the unit is asserted, so any amount passes.
            Assert.EndsWith("GB", info.HddFreeSpace);
        }

        [Fact]
        public void QueriesThatPrintNothingCouldNotDetectAndAreAskedAgain()
        {
            Environment.SetEnvironmentVariable("CIM_EMPTY", "1");
            var info = Create();

            Assert.Equal("Could not detect CPU", info.Cpu);
            Assert.Equal("Could not detect GPU", info.Gpu);
            Assert.Equal("Could not detect RAM", info.Ram);
            Assert.Equal("Could not detect RAM free", info.RamFree);
            Assert.Equal("Could not detect OS", info.OS);
            Assert.Equal("Could not detect OS Architecture", info.OSArchitecture);
            Assert.Equal("Could not detect Sound", info.Sound);
            Assert.Equal("Could not detect CPU usage", info.CpuUsage);
            // Missing .NET versions give an empty string instead of a "Could not detect" message.
            Assert.Equal(string.Empty, info.DotNetVersions);
            Assert.Equal("Could not detect Renderer", info.OpenGL.Renderer);
            Assert.Equal("Could not detect Version", info.OpenGL.Version);

            Environment.SetEnvironmentVariable("CIM_EMPTY", null);
            // The CPU value is asked for again once the scripts answer, so a failed CPU query is
            // not kept.
            Assert.Equal("Test CPU: 8 cores @ 3.00GHz", info.Cpu);
            // The OS values and the OpenGL placeholder are asked for once only.
            Assert.Equal("Could not detect OS", info.OS);
            Assert.Equal("Could not detect Renderer", info.OpenGL.Renderer);
        }

        /// <summary>
        /// Only InstallPath is set; every other setting is null.
        /// </summary>
        private class ProductSettings : IProductSettings
        {
            public string InstallPath { get; set; }
            public string AppGuid => null;
            public string Platform => null;
            public string CalreLioFilename => null;
            public string ProductName => null;
            public string ProductVersion => null;
            public string LocalAppDataPath => null;
            public string DesktopPath => null;
            public string TaskbarPath => null;
            public string UninstallDataFilePath => null;
            public string CommunicatorPath => null;
            public string CalrelioPath => null;
            public string CalrelioJsonFilePath => null;
            public string CalrelioJsonUrl => null;
            public string UserProfilePath => null;
        }
    }
}
