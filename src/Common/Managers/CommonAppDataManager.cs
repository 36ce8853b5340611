/*
 * Turns a downloaded file's name into a CommonAppData record and fills URL templates from such a
 * record. ParseCommonAppData first passes the name through
 * CleanFileNameFromDownloadingNumberEnding and then splits it with one anchored regex. The two
 * ParseTemplate extension methods later read the parsed fields back out, replacing placeholders
 * without regard to case. Failures are logged and answered with null, the unchanged url or an
 * empty string rather than with exceptions.
 */
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Common.Objects;
using log4net;

namespace Common.Managers
{
    public static class CommonAppDataManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The file name must be Title_AppId_Source or Title_AppId_Source_GoogleId; when
        /// isCalrelioOnly is set the AppId part is left out.
        /// </summary>
        public static CommonAppData ParseCommonAppData(string fileName, bool isCalrelioOnly = false)
        {
            // Null or empty input returns null before any regex work, so callers must handle a
            // null result here as well as after a failed match.
            if (string.IsNullOrEmpty(fileName))
            {
                log.Error("'fileName' argument is null or empty");
                return null;
            }

            var fileNameWithoutDownloadNumberEnding =
                CleanFileNameFromDownloadingNumberEnding(fileName);
            log.Debug("Parse filename: '" + fileNameWithoutDownloadNumberEnding + "'.");

            // Title and source must contain no underscore, so the lazy appId group takes any extra
            // underscores: "Game_a_b_src" gives appId "a_b" and source "src", while
            // "Game_a_src_42" puts the trailing digits into the optional googleId group. With only
            // three parts, "Game_a_42" yields source "42" and no googleId, because the digits are
            // needed to fill the source.
            var appIdPattern = isCalrelioOnly ? @"" : @"(?<appId>.+?)_";
            var fileNameParseRegex = new Regex(@"^(?<title>[^_]+)_" + appIdPattern +
                @"(?<source>[^_]+)(_(?<googleId>[0-9]+))?$");
            var matches = fileNameParseRegex.Matches(fileNameWithoutDownloadNumberEnding);

            // The ^ and $ anchors allow at most one match, so only matches[0] is read.
            if (matches.Count == 0)
            {
                log.Error("Fail to parse filename template: '" + fileNameWithoutDownloadNumberEnding + "'");
                return null;
            }

            var commonAppData = new CommonAppData
            {
                GameTitle = matches[0].Groups["title"].Value,
                AppId = isCalrelioOnly ? string.Empty : matches[0].Groups["appId"].Value,
                Source = matches[0].Groups["source"].Value,
                GoogleAnalyticsId = matches[0].Groups["googleId"].Value,
                IsCalrelioOnly = isCalrelioOnly
            };

            log.Debug("Common application parameters: " +
                "GameTitle='" + commonAppData.GameTitle + "', " +
                "AppId='" + commonAppData.AppId + "', " +
                "Source='" + commonAppData.Source + "', " +
                "GoogleAnalyticsId='" + commonAppData.GoogleAnalyticsId + "', " +
                $"IsCalrelioOnly='{isCalrelioOnly}'");

            return commonAppData;
        }

        private static string CleanFileNameFromDownloadingNumberEnding(string filename)
        {
            // The directory and the final extension are removed first, then a trailing
            // parenthesised part is cut. "Game_a_src (1).exe" becomes "Game_a_src (1)"; the cut
            // starts at the last '(' and Trim drops the space, leaving "Game_a_src".
            if (string.IsNullOrEmpty(filename)) return filename;
            filename = Path.GetFileNameWithoutExtension(filename);
            if (filename[filename.Length - 1] == ')')
            {
                var startDownloadingNumberEndingPos = filename.LastIndexOf('(');
                if (startDownloadingNumberEndingPos >= 0)
                {
                    return filename.Remove(startDownloadingNumberEndingPos, filename.Length - startDownloadingNumberEndingPos).Trim();
                }
            }
            return filename;
        }

        public static string ParseTemplateUrl(this CommonAppData commonAppData, string url)
        {
            // A null record leaves the url as it was, while an empty url yields an empty string.
            if (commonAppData == null)
            {
                log.Warn("'CommonAppData' is null.");
                return url;
            }

            if (string.IsNullOrEmpty(url))
            {
                log.Error("'Url' is null.");
                return string.Empty;
            }

            var retValue = url;
            // A record parsed with isCalrelioOnly has an empty AppId, so the title fills {AppId}
            // instead. Because case is ignored, "{appid}" is filled too.
            var id = commonAppData.IsCalrelioOnly ? commonAppData.GameTitle : commonAppData.AppId;
            retValue = Regex.Replace(retValue, @"{AppId}", id, RegexOptions.IgnoreCase);
            retValue = Regex.Replace(retValue, @"{Source}", commonAppData.Source, RegexOptions.IgnoreCase);
            return retValue;
        }

        public static string ParseTemplateImageUrl(this CommonAppData commonAppData, string url, int width, int height)
        {
            if (commonAppData == null)
            {
                log.Error("'CommonAppData' is null.");
                return string.Empty;
            }
            if (string.IsNullOrEmpty(url))
            {
                log.Error("'url' is null.");
                return string.Empty;
            }
            // Unlike ParseTemplateUrl, there is no fallback to the title, so a record parsed with
            // isCalrelioOnly always yields an empty string here.
            if (string.IsNullOrEmpty(commonAppData.AppId))
            {
                log.Error("'AppId' is null.");
                return string.Empty;
            }

            var retValue = url;
            // Example: "{AppId}_{ImgWidth}x{ImgHeight}" with AppId "abc", width 64 and height 32
            // becomes "abc_64x32".
            retValue = Regex.Replace(retValue, @"{AppId}", commonAppData.AppId, RegexOptions.IgnoreCase);
            retValue = Regex.Replace(retValue, @"{ImgWidth}", width.ToString(), RegexOptions.IgnoreCase);
            retValue = Regex.Replace(retValue, @"{ImgHeight}", height.ToString(), RegexOptions.IgnoreCase);

            return retValue;
        }
    }
}
