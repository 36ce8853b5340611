/*
 * Stores downloaded update info as JSON and looks up an already downloaded MSI by its source URL,
 * version and size.
 */
using Common.Objects;

namespace Common.Interfaces
{
	public interface IDownloadedUpdateInfoManager : IJsonDataManager<DownloadedUpdateInfo>
	{
		bool TryGetDownloadedMsiFilePath(string msiSourceUrl, string msiVersion, long msiSize, out string downloadedMsiFilePath);
		void ResetUpdateInfo();
		void SetUpdateInfo(DownloadedUpdateState? updateState = null, bool? isLogsUploaded = null);
	}
}
