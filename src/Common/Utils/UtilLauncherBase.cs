#region

using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Common.Interfaces;
using log4net;

#endregion

namespace Common.Utils
{
    /// <summary>
    /// Runs a console utility without a window and gives back what it printed.
    /// </summary>
    public abstract class UtilLauncherBase : IUtilLauncher
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string utilPath;
        private readonly int timeoutMs;

        protected UtilLauncherBase(string utilPath, int timeoutMs)
        {
            this.utilPath = utilPath;
            this.timeoutMs = timeoutMs;
        }

        /// <summary>
        /// The encoding of the utility's output; null means the default encoding.
        /// </summary>
        protected virtual Encoding OutputEncoding
        {
            get { return null; }
        }

        public abstract string GetOutputString();

        /// <summary>
        /// Returns the standard output, or an empty string when the utility cannot be started or
        /// does not finish within the timeout, in which case it is ended.
        /// </summary>
        protected string RunUtil(string arguments)
        {
            try
            {
                var startInfo = new ProcessStartInfo(utilPath, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = OutputEncoding
                };

                using (var process = Process.Start(startInfo))
                {
                    var output = process.StandardOutput.ReadToEndAsync();
                    if (!process.WaitForExit(timeoutMs))
                    {
                        process.Kill();
                        log.Warn($"'{utilPath} {arguments}' did not finish within {timeoutMs} ms.");
                        return string.Empty;
                    }

                    return output.Result;
                }
            }
            catch (Exception ex)
            {
                log.Warn($"RunUtil error: '{utilPath} {arguments}'.", ex);
                return string.Empty;
            }
        }
    }
}
