/*
 * Runs powershell.exe with a Get-CimInstance pipeline and parses its Format-List text, in which
 * each property appears as a "Name : Value" line. A constructor composes the whole command into
 * args once. GetOutputString passes it to the inherited RunUtil, and each of the three GetCim
 * methods calls GetOutputString again and splits the output on the first colon of a line. The
 * parsing methods never return null: on no match or on an exception they return an empty string,
 * array or dictionary.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Common.Utils;
using Common.Utils.Extensions;
using log4net;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Common.Windows.Utils
{
    public class PowerShellLauncher : UtilLauncherBase
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Values are split on the first colon only, so a value that itself contains colons stays
        /// whole.
        /// </summary>
        private const char OutputKeyValueSeparator = ':';
        private readonly string args;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        static extern int GetUserDefaultLocaleName(StringBuilder lpLocaleName,
            int cchLocaleName);

        [DllImport("kernel32.dll")]
        static extern int GetSystemDefaultLCID();

        /// <summary>
        /// Splitting on '\n' leaves '\r' at the end of each line; these characters are removed
        /// together with surrounding whitespace.
        /// </summary>
        readonly char[] trimChars = { '\n', '\r' };

        /// <summary>
        /// Gives the base launcher the OEM code page of the user's locale. When
        /// GetUserDefaultLocaleName returns 0, meaning failure, the system default LCID is used
        /// instead. Any exception, such as an unknown culture name, is logged and null is returned.
        /// </summary>
        protected override Encoding OutputEncoding
        {
            get
            {
                try
                {
                    // The buffer holds 255 characters. The API returns the name length including
                    // its terminator, or 0 on failure.
                    var name = new StringBuilder(255);
                    var nameLength = GetUserDefaultLocaleName(name, 255);

                    var curCulture = nameLength != 0
                        ? CultureInfo.GetCultureInfo(name.ToString())
                        : CultureInfo.GetCultureInfo(GetSystemDefaultLCID());

                    return Encoding.GetEncoding(curCulture.TextInfo.OEMCodePage);
                }
                catch (Exception ex)
                {
                    log.Warn("OutputEncoding error", ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Example: Win32_Product, Caption, "Microsoft .NET Framework*" builds "Get-CimInstance
        /// -Class Win32_Product | Where-Object Caption -like 'Microsoft .NET Framework*' |
        /// Format-List Caption". A null or empty filter drops the Where-Object stage.
        /// </summary>
        public PowerShellLauncher(string className, string property, string filter = null) : base("powershell.exe", 1000)
        {
            // Single quotes in the filter are doubled because it sits inside a PowerShell
            // single-quoted string.
            args = "Get-CimInstance -Class " + className + " | " +
                   (!string.IsNullOrEmpty(filter) ? "Where-Object " + property + " -like '" + filter.Replace("'", "''") + @"' | " : "") +
                   "Format-List " + property;
        }

        /// <summary>
        /// Concatenate multiple parameters
        /// </summary>
        /// <param name="className"></param>
        /// <param name="properties"></param>
        public PowerShellLauncher(string className, params string[] properties) : base("powershell.exe", 1000)
        {
            // Example: Win32_OperatingSystem with Version and Caption gives "... | Format-List
            // Version,Caption". With one property and no filter, this command is identical to the
            // one the other constructor builds.
            args = "Get-CimInstance -Class " + className + " | Format-List " + string.Join(",", properties);
        }

        public override string GetOutputString()
        {
            return RunUtil(args);
        }

        /// <summary>
        /// Takes the rest of the line after the first separator in the whole output, so only the
        /// first value; empty string, never null, on no match or error.
        /// </summary>
        internal string GetCimValue()
        {
            var output = GetOutputString();
            try
            {
                // Example: output "\r\n\r\nName : X\r\n\r\nName : Y" is split once into "
                // X\r\n\r\nName : Y". Its first line " X\r" then trims to "X".
                return !string.IsNullOrEmpty(output) && output.Contains(OutputKeyValueSeparator)
                    ? output.Split(new[] { OutputKeyValueSeparator }, 2)[1].Split('\n')[0].Trim(trimChars).Trim() : string.Empty;
            }
            catch (Exception ex)
            {
                log.Warn("GetCimValue error. Output: '" + output + "'.", ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Yields one value per line that contains a colon, in output order, so several instances
        /// such as two video adapters give several entries. Example: "Name : A\r\n\r\nName : B"
        /// gives ["A", "B"]. Lines without a colon are skipped.
        /// </summary>
        internal string[] GetCimValuesArray()
        {
            var output = GetOutputString();
            try
            {
                return !string.IsNullOrEmpty(output) && output.Contains(OutputKeyValueSeparator)
                    ? output.Split('\n').Where(v => v.Contains(OutputKeyValueSeparator)).Select(v => v.Split(new[] { OutputKeyValueSeparator }, 2)[1].Trim(trimChars).Trim()).ToArray()
                    : new string[0];
            }
            catch (Exception ex)
            {
                log.Warn("GetCimValuesArray error. Output: '" + output + "'.", ex);
            }
            return new string[0];
        }

        /// <summary>
        /// The key is the text before a line's first colon and the value is the text after it, both
        /// trimmed. Example: "Version : 10.0\r\nCaption : W" gives {Version: "10.0", Caption: "W"}.
        /// A repeated key, as when several instances list the same property, makes ToDictionary
        /// throw, so the catch logs and an empty dictionary is returned.
        /// </summary>
        internal Dictionary<string, string> GetCimValuesDictionary()
        {
            var output = GetOutputString();
            try
            {
                return !string.IsNullOrEmpty(output) && output.Contains(OutputKeyValueSeparator)
                    ? output.Split('\n').Where(v => v.Contains(OutputKeyValueSeparator)).Select(v => v.Trim(new char[] { '\r' }).Split(new[] { OutputKeyValueSeparator }, 2)).ToDictionary(k => k[0].Trim(new char[] { '\r' }).Trim(), e => e[1].Trim(new char[] { '\r' }).Trim())
                    : new Dictionary<string, string>();
            }
            catch (Exception ex)
            {
                log.Warn("GetCimValuesDictionary error. Output: '" + output + "'.", ex);
            }
            return new Dictionary<string, string>();
        }
    }
}
