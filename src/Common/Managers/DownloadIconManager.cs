/*
 * Fetches an icon over HTTP, converts it into an in-memory icon with PngIconConverterWrap, and
 * then either writes it to a file or hands an Icon object to a callback. Both public methods use
 * DownloadIconInternal and turn each failure into a log entry plus a false result or a skipped
 * callback.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using Common.Interfaces;
using log4net;

#endregion

namespace Common.Managers
{
    public class DownloadIconManager : IDownloadIconManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public bool DownloadIcon(string iconUrl, string iconPath)
        {
            var ret = false;

            var memoryStream = DownloadIconInternal(iconUrl);
            if (memoryStream == null)
            {
                return ret;
            }

            try
            {
                // ToArray copies the whole buffer regardless of the stream's position, so the file
                // receives all converted bytes.
                var byteArray = memoryStream.ToArray();
                using (var stream = new FileSystemManager().FileOpenWrite(iconPath))
                {
                    stream.Write(byteArray, 0, byteArray.Length);
                }

                // True only after the bytes are written; download, conversion and file errors all
                // leave false.
                ret = true;
            }
            catch (Exception ex)
            {
                log.Warn("DownloadIcon error, icon url: '" + iconUrl + "', icon path: '" + iconPath + "'", ex);
            }

            return ret;
        }

        public void DownloadIconAsync(string iconUrl, Action<Icon> setIconCallback)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                var memoryStream = DownloadIconInternal(iconUrl);
                if (memoryStream == null)
                {
                    return;
                }

                try
                {
                    // The copy starts at position zero, so Icon reads the converted data from its
                    // beginning.
                    using (var iconStream = new MemoryStream(memoryStream.ToArray()))
                    {
                        // The callback runs on a thread-pool thread and only on success.
                        // Exceptions it throws are also caught and logged here.
                        setIconCallback(new Icon(iconStream));
                    }
                }
                catch (Exception ex)
                {
                    log.Warn("DownloadIcon error, icon url: '" + iconUrl + "'", ex);
                }
            });
        }

        private MemoryStream DownloadIconInternal(string iconUrl)
        {
            if (string.IsNullOrEmpty(iconUrl))
            {
                log.Warn("Icon url is empty");
                return null;
            }

            try
            {
                using (var response = new HttpWebRequestFactory().WebRequestCreate(iconUrl).GetResponse())
                {
                    using (var networkStream = response.GetResponseStream())
                    {
                        var memoryStream = new MemoryStream();
                        // The memory stream is returned only when the converter reports success;
                        // otherwise the method falls through to null.
                        if (new PngIconConverterWrap().ConvertToIcon(networkStream, memoryStream))
                        {
                            log.Debug("Icon from '" + iconUrl + "' was successfully downloaded");
                            return memoryStream;
                        }

                        log.Warn("Cannot download from '" + iconUrl + "'");
                    }
                }
            }
            catch (Exception ex)
            {
                log.Warn("Cannot download from '" + iconUrl + "'", ex);
            }

            return null;
        }
    }
}
