/*
 * Loads and saves the shared user configuration as JSON through JsonDataManager. It replaces the
 * generic fallback with a configuration whose four flags are all set false.
 */
using Common.Interfaces;
using Common.Objects;

namespace Common.Managers
{
    public class CommonConfigurationManager : JsonDataManager<CommonConfiguration>, ICommonConfigurationManager
    {
        public const string ConfigFilename = "userconfig.json";

        public CommonConfigurationManager(string filePath, IFileSystemManager fileSystemManager = null, bool throwOnError = true)
            : base(filePath, fileSystemManager, throwOnError)
        {
        }

        /// <summary>
        /// Loaded data passes through untouched. Only null becomes the default: a missing file, a
        /// file holding JSON null, or a read error swallowed when throwOnError is false.
        /// </summary>
        protected override CommonConfiguration Normalize(CommonConfiguration data)
        {
            return data ?? new CommonConfiguration
                   {
                       OptimizationInfoShown = false,
                       ShowAdOnGameStart = false,
                       DisableQuickLaunch = false,
                       DisableLaunchFromWeb = false
                   };
        }
    }
}
