using System.IO;
using System.Linq;

namespace Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Makes a name usable as a file name: the characters a file name cannot hold are dropped
        /// and the rest is trimmed.
        /// </summary>
        public static string NormalizePath(this string name)
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            return new string(name.Where(c => !invalidChars.Contains(c)).ToArray()).Trim();
        }
    }
}
