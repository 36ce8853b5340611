/*
 * Keeps a JSON record of a downloaded MSI (its source URL, version, size, local path and update
 * state) through the JsonDataManager base. TryGetDownloadedMsiFilePath reads the record to decide
 * whether an earlier download can be reused. SetUpdateInfo changes selected fields in a
 * read-modify-write, and ResetUpdateInfo deletes the file. Each method catches and logs its own
 * exceptions.
 */
#region

using System;
using System.Reflection;
using Common.Interfaces;
using Common.Objects;
using log4net;

#endregion

namespace Common.Managers
{
    public class DownloadedUpdateInfoManager :
        JsonDataManager<DownloadedUpdateInfo>,
        IDownloadedUpdateInfoManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const string UpdateInfoFileName = "downloaded-update-info.json";

        /// <summary>
        /// Passes false in the position where SourceSettingsBackupManager passes its throwOnError
        /// argument.
        /// </summary>
        public DownloadedUpdateInfoManager(string filePath, IFileSystemManager fileSystemManager = null) :
            base(filePath, fileSystemManager, false)
        {
        }

        protected override DownloadedUpdateInfo Normalize(DownloadedUpdateInfo data)
        {
            // Maps a null record to one with empty strings, zero size, NotLaunched state and both
            // flags false.
            if (data == null)
            {
                data = new DownloadedUpdateInfo
                {
                    DownloadedMsiFilePath = string.Empty,
                    MsiSize = 0,
                    MsiSourceUrl = string.Empty,
                    MsiVersion = string.Empty,
                    UpdateState = DownloadedUpdateState.NotLaunched,
                    IsErrorMessageShown = false,
                    IsLogsUploaded = false
                };
            }

            return data;
        }

        public bool TryGetDownloadedMsiFilePath(string msiSourceUrl, string msiVersion, long msiSize, out string downloadedMsiFilePath)
        {
            try
            {
                var data = LoadFromFile();

                // URL and version are compared without case, an msiSize of zero or less skips the
                // size check, and the recorded file must still exist. With msiSize 0 a record of
                // any size matches; with msiSize 1024 only a record of 1024 does.
                if (string.Equals(data.MsiSourceUrl, msiSourceUrl, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(data.MsiVersion, msiVersion, StringComparison.OrdinalIgnoreCase) &&
                    (msiSize <= 0 || data.MsiSize == msiSize) &&
                    fileSystemManager.FileExists(data.DownloadedMsiFilePath))
                {
                    downloadedMsiFilePath = data.DownloadedMsiFilePath;
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Warn("TryGetDownloadedMsiFilePath error", ex);
            }

            // This is reached on a mismatch or an exception, so whenever false is returned the out
            // value is an empty string, not null.
            downloadedMsiFilePath = string.Empty;
            return false;
        }

        public void ResetUpdateInfo()
        {
            try
            {
                fileSystemManager.FileDelete(filePath);
            }
            catch (Exception ex)
            {
                log.Warn("ResetUpdateInfo error", ex);
            }
        }

        public void SetUpdateInfo(
            DownloadedUpdateState? updateState = null,
            bool? isLogsUploaded = null)
        {
            try
            {
                var data = LoadFromFile();

                // A null argument leaves that field as loaded, and the record is saved even when
                // both arguments are null.
                if (updateState.HasValue)
                {
                    data.UpdateState = updateState.Value;
                }

                if (isLogsUploaded.HasValue)
                {
                    data.IsLogsUploaded = isLogsUploaded.Value;
                }

                SaveToFile(data);
            }
            catch (Exception ex)
            {
                log.Warn("SetUpdateInfo error", ex);
            }
        }
    }
}
