using System.IO;

namespace Common.Utils
{
    /// <summary>
    /// Runs SysInfo.exe from the install folder; it prints the OpenGL details as JSON.
    /// </summary>
    public class SysInfoAppLauncher : UtilLauncherBase
    {
        public const string SysInfoFileName = "SysInfo.exe";

        public SysInfoAppLauncher(string installPath) : base(Path.Combine(installPath, SysInfoFileName), 10000)
        {
        }

        public override string GetOutputString()
        {
            return RunUtil(string.Empty);
        }
    }
}
