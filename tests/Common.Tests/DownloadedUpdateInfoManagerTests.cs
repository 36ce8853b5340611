/*
 * Checks the record that remembers a downloaded MSI update: partial updates, the lookup that
 * decides whether a stored download can be reused, and the reset. Every test starts from
 * CreateWithDownload, which writes a small MSI file and a saved record for it into a temporary
 * folder.
 */
using System.IO;
using Common.Managers;
using Common.Objects;
using Xunit;

namespace Common.Tests
{
    public class DownloadedUpdateInfoManagerTests
    {
        /// <summary>
        /// Writes the three-byte file "msi" so its size matches MsiSize = 3, then saves a record
        /// pointing to it in the NotLaunched state. msiPath hands back the file's full path for
        /// later asserts.
        /// </summary>
        private static DownloadedUpdateInfoManager CreateWithDownload(TempFolder folder, out string msiPath)
        {
            msiPath = folder.Combine("update.msi");
            File.WriteAllText(msiPath, "msi");
            var manager = new DownloadedUpdateInfoManager(folder.Combine(DownloadedUpdateInfoManager.UpdateInfoFileName));
            manager.SaveToFile(new DownloadedUpdateInfo
            {
                DownloadedMsiFilePath = msiPath,
                MsiSourceUrl = "http://store/update.msi",
                MsiVersion = "1.2.3-Beta",
                MsiSize = 3,
                UpdateState = DownloadedUpdateState.NotLaunched
            });
            return manager;
        }

        [Fact]
        public void SetUpdateInfoChangesOnlyTheGivenValues()
        {
            using (var folder = new TempFolder())
            {
                var manager = CreateWithDownload(folder, out var msiPath);

                // Each call sets only the values given, so after both calls the state is Failed
                // and the logs flag is still true.
                manager.SetUpdateInfo(isLogsUploaded: true);
                manager.SetUpdateInfo(DownloadedUpdateState.Failed);
                var data = manager.LoadFromFile();

                Assert.Equal(DownloadedUpdateState.Failed, data.UpdateState);
                Assert.True(data.IsLogsUploaded);
                Assert.Equal(msiPath, data.DownloadedMsiFilePath);
                Assert.Equal(3, data.MsiSize);
            }
        }

        [Fact]
        public void FindsDownloadOnlyWhenEverythingFits()
        {
            using (var folder = new TempFolder())
            {
                var manager = CreateWithDownload(folder, out var msiPath);

                Assert.True(manager.TryGetDownloadedMsiFilePath("HTTP://STORE/update.msi", "1.2.3-beta", 3, out var found));
                Assert.Equal(msiPath, found);

                // A different version, URL or size each makes the lookup fail, and a failed lookup
                // sets found to an empty string.
                Assert.False(manager.TryGetDownloadedMsiFilePath("http://store/update.msi", "1.2.4", 3, out found));
                Assert.Equal(string.Empty, found);
                Assert.False(manager.TryGetDownloadedMsiFilePath("http://store/other.msi", "1.2.3-beta", 3, out found));
                Assert.False(manager.TryGetDownloadedMsiFilePath("http://store/update.msi", "1.2.3-beta", 4, out found));

                // The record still matches, yet removing the file alone makes the lookup fail.
                File.Delete(msiPath);
                Assert.False(manager.TryGetDownloadedMsiFilePath("http://store/update.msi", "1.2.3-beta", 3, out found));
                Assert.Equal(string.Empty, found);
            }
        }

        [Fact]
        public void ResetStartsOverWithAFreshRecord()
        {
            using (var folder = new TempFolder())
            {
                var manager = CreateWithDownload(folder, out _);
                // Sets values away from the defaults so the reset has something to undo.
                manager.SetUpdateInfo(DownloadedUpdateState.Succeed, true);

                manager.ResetUpdateInfo();
                var data = manager.LoadFromFile();

                Assert.Equal(DownloadedUpdateState.NotLaunched, data.UpdateState);
                Assert.False(data.IsLogsUploaded);
                Assert.Equal(string.Empty, data.DownloadedMsiFilePath);
                // With the path emptied, the earlier matching download is no longer found.
                Assert.False(manager.TryGetDownloadedMsiFilePath("http://store/update.msi", "1.2.3-beta", 3, out _));
            }
        }
    }
}
