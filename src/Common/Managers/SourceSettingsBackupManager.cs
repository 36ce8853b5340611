/*
 * Stores the last known source settings in a JSON file through the JsonDataManager base, with the
 * file name offered as BackupFilename.
 */
using Common.Interfaces;
using Calrelio.ServiceModel.Types.Api30;

namespace Common.Managers
{
    public class SourceSettingsBackupManager :
        JsonDataManager<SourceSettingsData30>,
        ISourceSettingsBackupManager
    {
        public const string BackupFilename = "sourcesettings.json";

        public SourceSettingsBackupManager(
            string filePath,
            IFileSystemManager fileSystemManager = null,
            bool throwOnError = true) : base(filePath, fileSystemManager, throwOnError)
        {
        }

        protected override SourceSettingsData30 Normalize(SourceSettingsData30 data)
        {
            // A null result becomes an empty SourceSettingsData30 instance.
            return data ?? new SourceSettingsData30();
        }
    }
}
