/*
 * Collects hardware and OS details for ISystemInfo, mostly through PowerShellLauncher queries
 * against CIM classes. DriveInfo supplies free disk space, the injected platform utility supplies
 * virtualization, and SysInfoAppLauncher supplies OpenGL data. Most properties keep their first
 * successful answer in a backing field and return it on later reads. A string property that falls
 * back to "Could not detect ..." does not store that text, so the next read queries again.
 * CpuUsage, RamFree, HddFreeSpace and VirtualizationData query on every read. The
 * Win32_OperatingSystem values used by OS, OSFriendlyName and RamAvailable come from one shared
 * query run once through a Lazy, and the .NET version list is loaded the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Common.Interfaces;
using Common.Utils;
using Common.Utils.Extensions;
using Common.Utils.Objects;
using log4net;
using Newtonsoft.Json;
using Calrelio.Interfaces;
using static System.String;

namespace Common.Windows.Utils
{
    public class PowerShellSystemInfo : ISystemInfo
    {
        private const string Win32_ComputerSystem = "Win32_ComputerSystem";
        private const string Win32_OperatingSystem = "Win32_OperatingSystem";
        private const string Win32_PerfFormattedData_Counters_ProcessorInformation = "Win32_PerfFormattedData_Counters_ProcessorInformation";
        private const string Win32_Processor = "Win32_Processor";
        private const string Win32_Product = "Win32_Product";
        private const string Win32_SoundDevice = "Win32_SoundDevice";
        private const string Win32_VideoController = "Win32_VideoController";

        /// <summary>
        /// Divisors for GB figures: 1024³ for byte counts such as DriveInfo.TotalFreeSpace, and
        /// 1024² for the kilobyte counts that Win32_OperatingSystem reports.
        /// </summary>
        private const double BtoGb = 1024.0 * 1024.0 * 1024.0;
        private const double KbtoGb = 1024.0 * 1024.0;
        /// <summary>
        /// Prefix joined with the name of what failed, e.g. "Could not detect CPU".
        /// </summary>
        private const string CantDetect = "Could not detect";

        private readonly IPlatformUtility platformUtility;
        private readonly IProductSettings productSettings;
        /// <summary>
        /// Used only as an argument to CheckVirtualization.
        /// </summary>
        private readonly bool isQuiteMode;
        /// <summary>
        /// Loaded on first access, so creating this class runs no PowerShell; see the constructor.
        /// </summary>
        private readonly Lazy<string[]> dotNetVersions;
        private readonly Lazy<Dictionary<string, string>> osValues;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A null or empty field means the value has not been detected yet. Only successful results
        /// are written here.
        /// </summary>
        private string architecture;
        private string cpu;
        private string gpu;
        private OpenGLData openGL;
        private string os;
        private string osFriendlyName;
        private string ram;
        /// <summary>
        /// Null means either not checked yet or the check failed or returned null. Both cases run
        /// the check again on the next read.
        /// </summary>
        private bool? virtualization;
        private double? ramAvailable;
        private string sound;

        /// <summary>
        /// A plain settable value that nothing in this class fills.
        /// </summary>
        public string Bandwidth { get; set; }

        public string Cpu
        {
            get
            {
                if (!IsNullOrEmpty(cpu))
                {
                    return cpu;
                }
                // GetCimValue takes only the first Name in the output, so with several processors
                // only the first one listed is reported.
                var cpuName = new PowerShellLauncher(Win32_Processor, "Name").GetCimValue();
                if (IsNullOrEmpty(cpuName))
                {
                    return CantDetect + " CPU";
                }
                cpu = cpuName;
                log.Info("CPU: " + cpu);

                return cpu;
            }
        }

        public string CpuUsage
        {
            get
            {
                // Each listed instance contributes one value, and the values are parsed as
                // integers and averaged. Example: "12" and "31" give "21.5%".
                var cpuValues = new PowerShellLauncher(Win32_PerfFormattedData_Counters_ProcessorInformation, "PercentProcessorTime").GetCimValuesArray();
                return !cpuValues.IsNullOrEmpty() ? $"{cpuValues.Select(int.Parse).Average()}%" : CantDetect + " CPU usage";
            }
        }

        public string DotNetVersions
        {
            get
            {
                // Gives an empty string when no versions were found.
                return string.Join("; ", dotNetVersions.Value);
            }
        }

        public string Gpu
        {
            get
            {
                if (!IsNullOrEmpty(gpu))
                {
                    return gpu;
                }
                var gpuNames = new PowerShellLauncher(Win32_VideoController, "Name").GetCimValuesArray();
                if (gpuNames.IsNullOrEmpty())
                {
                    return CantDetect + " GPU";
                }
                gpu = Join("; ", gpuNames);
                log.Info("GPU: " + gpu);
                return gpu;
            }
        }

        public bool HasDotNetFramework451
        {
            get
            {
                // Matches a whole extracted version string exactly, so "4.5.2" or "4.5" does not
                // count.
                return dotNetVersions.Value.Contains("4.5.1");
            }
        }

        public string HddFreeSpace
        {
            get
            {
                try
                {
                    // Only ready fixed drives are counted. The backslash is dropped from the name,
                    // giving e.g. "C: 120.5GB; D: 931.0GB".
                    var drives = DriveInfo.GetDrives().Where(d => d.IsReady && d.DriveType == DriveType.Fixed).Select(d => $"{d.Name.Replace(@"\", "")} {d.TotalFreeSpace / BtoGb:N1}GB")?.ToArray();
                    if (drives.IsNullOrEmpty())
                    {
                        return CantDetect + " HDD free space";
                    }
                    var freeSpace = Join("; ", drives);
                    log.Info("HDD Free Space: " + freeSpace);
                    return freeSpace;
                }
                catch (Exception ex)
                {
                    log.Warn("HddFreeSpace error.", ex);
                }
                // Reached only after an exception was logged.
                return CantDetect + " HDD free space";
            }
        }

        public bool Is64BitOS
        {
            get
            {
                return platformUtility.Is64BitOperatingSystem();
            }
        }

        public bool? IsVirtualizationEnabled
        {
            get
            {
                // Once the check has returned a value it is cached. A null result or an exception
                // leaves the field empty, so the next read checks again.
                if (virtualization.HasValue)
                {
                    return virtualization;
                }
                try
                {
                    string output;
                    // The output text is discarded here; VirtualizationData returns it instead.
                    virtualization = platformUtility.CheckVirtualization(productSettings.InstallPath, IsWin7(), platformUtility.Is64BitOperatingSystem(), isQuiteMode, out output);
                    log.Info($"Virtualization: '{virtualization}'");
                    return virtualization;
                }
                catch (Exception ex)
                {
                    log.Warn("IsVirtualizationEnabled error.", ex);
                }
                return null;
            }
        }

        public OpenGLData OpenGL
        {
            get
            {
                if (openGL != null)
                {
                    return openGL;
                }
                // Runs the helper from the install path and expects JSON that maps onto
                // OpenGLData.
                var output = new SysInfoAppLauncher(productSettings.InstallPath).GetOutputString();
                if (IsNullOrEmpty(output))
                {
                    // This placeholder is cached, so empty output never relaunches the helper. A
                    // deserialization failure, by contrast, returns null without caching.
                    openGL = new OpenGLData
                    {
                        Renderer = CantDetect + " Renderer",
                        SysInfoVersion = CantDetect + " SysInfoVersion",
                        Vendor = CantDetect + " Vendor",
                        Version = CantDetect + " Version"
                    };
                    return openGL;
                }
                try
                {
                    // The JSON literal null deserializes to null, hence the null-conditional
                    // logging. The next read would then run the helper again.
                    openGL = JsonConvert.DeserializeObject<OpenGLData>(output);
                    log.Info("OpenGL Version: " + openGL?.Version);
                    log.Info("OpenGL Renderer: " + openGL?.Renderer);
                    return openGL;
                }
                catch (Exception ex)
                {
                    log.Warn("OpenGL error.", ex);
                }
                return null;
            }
        }

        public string OS
        {
            get
            {

                if (!IsNullOrEmpty(os))
                {
                    return os;
                }
                // When a service pack value is missing or not numeric, TryParse leaves 0 and no SP
                // suffix is added.
                var version = GetOsValue("Version");
                int.TryParse(GetOsValue("ServicePackMajorVersion"), out var spMajor);
                int.TryParse(GetOsValue("ServicePackMinorVersion"), out var spMinor);
                if (IsNullOrEmpty(version))
                {
                    return CantDetect + " OS";
                }
                // Example: Version "6.1.7601" with major 1 and minor 0 gives "Windows 6.1.7601
                // SP1". Major 1 and minor 2 give "... SP1.2". Major 0 gives no suffix.
                os = "Windows " + version + (spMajor > 0 ? spMinor > 0 ? $" SP{spMajor}.{spMinor}" : $" SP{spMajor}" : Empty);
                log.Info("OS: " + os);
                return os;
            }
        }

        public string OSArchitecture
        {
            get
            {

                if (!IsNullOrEmpty(architecture))
                {
                    return architecture;
                }
                // Takes the first SystemType value only.
                var systemType = new PowerShellLauncher(Win32_ComputerSystem, "SystemType").GetCimValue();
                if (IsNullOrEmpty(systemType))
                {
                    return CantDetect + " OS Architecture";
                }
                architecture = systemType;
                log.Info("OS Architecture: " + architecture);
                return architecture;
            }
        }

        public string OSFriendlyName
        {
            get
            {
                if (!IsNullOrEmpty(osFriendlyName))
                {
                    return osFriendlyName;
                }
                // Caption comes from the shared Win32_OperatingSystem dictionary, not from a query
                // of its own.
                var name = GetOsValue("Caption");
                if (IsNullOrEmpty(name))
                {
                    return CantDetect + " OSFriendlyName";
                }
                osFriendlyName = name;
                log.Info("OSFriendlyName: " + osFriendlyName);
                return osFriendlyName;
            }
        }

        public string Ram
        {
            get
            {
                if (!IsNullOrEmpty(ram))
                {
                    return ram;
                }
                // RamAvailable returns 0 exactly when detection failed, and reading it may trigger
                // the shared OS query.
                if (RamAvailable == 0)
                {
                    return CantDetect + " RAM";
                }
                // Example: 15.926 formats as "15.9GB".
                ram = $"{RamAvailable:N1}GB";
                log.Info("RAM: " + ram);
                return ram;
            }
        }

        public double RamAvailable
        {
            get
            {
                if (ramAvailable != null)
                {
                    return ramAvailable.Value;
                }
                long totalVisibleMemoryKb;
                // TotalVisibleMemorySize is in KB. Example: 16699916 / 1048576 is about 15.9 GB. A
                // missing or non-numeric value returns 0 without caching.
                if (!long.TryParse(GetOsValue("TotalVisibleMemorySize"), out totalVisibleMemoryKb))
                {
                    return 0;
                }
                ramAvailable = totalVisibleMemoryKb / KbtoGb;
                log.Info($"RAM Available: {ramAvailable:N1}GB");
                return ramAvailable.Value;
            }
        }

        public string RamFree
        {
            get
            {
                int ramFreeKb;
                // FreePhysicalMemory is in KB and is parsed as int, so only values up to
                // int.MaxValue KB, about 2048 GB, are read. Larger or missing values give the
                // not-detected text.
                if (!int.TryParse(new PowerShellLauncher(Win32_OperatingSystem, "FreePhysicalMemory").GetCimValue(), out ramFreeKb))
                {
                    return CantDetect + " RAM free";
                }
                // Example: 4194304 KB / 1048576 gives "4.0GB".
                var ramFreeGb = ramFreeKb / KbtoGb;
                return $"{ramFreeGb:N1}GB";
            }
        }

        public string Sound
        {
            get
            {
                if (!IsNullOrEmpty(sound))
                {
                    return sound;
                }
                // Every listed sound device is kept and joined with "; ".
                var soundName = new PowerShellLauncher(Win32_SoundDevice, "Name").GetCimValuesArray();
                if (soundName.IsNullOrEmpty())
                {
                    return CantDetect + " Sound";
                }
                sound = string.Join("; ", soundName);
                log.Info("Sound: " + sound);
                return sound;
            }
        }

        public string VirtualizationData
        {
            get
            {
                string output;
                // Runs the check on every read and returns only its output text. The result is
                // ignored and the cached virtualization field is left untouched.
                platformUtility.CheckVirtualization(productSettings.InstallPath, IsWin7(), platformUtility.Is64BitOperatingSystem(), isQuiteMode, out output);
                return output;
            }
        }

        public PowerShellSystemInfo(IPlatformUtility platformUtility, IProductSettings productSettings, bool isQuite = false)
        {
            this.platformUtility = platformUtility;
            this.productSettings = productSettings;
            isQuiteMode = isQuite;

            // Both Lazy instances defer their PowerShell query until the first property that needs
            // the data is read.
            dotNetVersions = new Lazy<string[]>(RequestDotNetVersions);
            osValues = new Lazy<Dictionary<string, string>>(RequestOSValues);
        }

        private bool IsWin7()
        {
            // Windows 7 reports NT version 6.1.
            return Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1;
        }

        private string GetOsValue(string key)
        {
            string value;
            // Returns null for a missing key, and therefore for every key when the shared query
            // produced an empty dictionary.
            return osValues.Value.TryGetValue(key, out value) ? value : null;
        }

        private string[] RequestDotNetVersions()
        {
            // Lists Win32_Product entries whose Caption matches the pattern and keeps each
            // Caption.
            var netversions = new PowerShellLauncher(Win32_Product, "Caption", "Microsoft .NET Framework*").GetCimValuesArray();

            if (netversions.IsNullOrEmpty())
            {
                return new string[0];
            }

            // Each caption keeps its first run of digits. For example, "Microsoft .NET Framework
            // 4.5.1 Multi-Targeting Pack" gives "4.5.1". Duplicates are removed, and the rest are
            // sorted as strings, not numerically.
            var regex = new Regex(@"\d+(.\d+)*");
            var ver = netversions.Select(v => regex.Match(v).Value).Where(v => !IsNullOrEmpty(v)).Distinct().ToArray();
            Array.Sort(ver);

            log.Info("Installed .NET Framework versions: " + Join("; ", ver));
            return ver;
        }

        private Dictionary<string, string> RequestOSValues()
        {
            // One command fetches all five properties. If any key repeats, the dictionary comes
            // back empty and every dependent property reports not detected.
            return new PowerShellLauncher(Win32_OperatingSystem, "Version", "ServicePackMajorVersion", "ServicePackMinorVersion", "Caption", "TotalVisibleMemorySize").GetCimValuesDictionary();
        }
    }
}
