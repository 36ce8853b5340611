/*
 * Checks the source-settings provider against a local test HTTP server. It covers settings fetched
 * for a source, the default FAQ URL filled in when the server gives none, and a backup file that
 * is written on success and read back when the server is down or answers with bad JSON. The last
 * test calls the plain data provider, which has no backup and no default FAQ URL.
 */
using System.Text;
using Calrelio.ServiceModel.Types.Api30;
using Common.Managers;
using Xunit;

namespace Common.Tests
{
    public class SourceSettingsTests
    {
        /// <summary>
        /// The source name is appended to this path to form the URL the server answers.
        /// </summary>
        private const string SettingsPath = "api30/getSourceSettingsData.json?source=";
        private const string DefaultFaqUrl = "http://store/faq";

        /// <summary>
        /// Builds settings JSON with one pinned app, leaving the FaqUrl member out entirely when
        /// faqUrl is null.
        /// </summary>
        private static byte[] Json(string productName, string faqUrl = null)
        {
            var faq = faqUrl == null ? "" : $", \"FaqUrl\": \"{faqUrl}\"";
            return Encoding.UTF8.GetBytes($"{{ \"ProductName\": \"{productName}\"{faq}, \"PinToDesktopApplications\": [ {{ \"Id\": \"com.example.chess\" }} ] }}");
        }

        /// <summary>
        /// Makes a new backup manager and provider on each call, both on the same backup file, so
        /// anything carried between calls goes through that file.
        /// </summary>
        private static SourceSettingsData30 Get(TempFolder folder, string source, string apiUrl)
        {
            var backup = new SourceSettingsBackupManager(folder.Combine(SourceSettingsBackupManager.BackupFilename));
            return new SourceSettingsProvider(backup, source, apiUrl, DefaultFaqUrl).GetSourceSettings();
        }

        [Fact]
        public void ServerSettingsGetDefaultFaqUrlAndAreBackedUp()
        {
            using (var folder = new TempFolder())
            using (var server = new TestHttpServer())
            {
                server.Add(SettingsPath + "partner", Json("Partner Store"));

                var settings = Get(folder, "partner", server.Url);

                Assert.Equal("Partner Store", settings.ProductName);
                // The server sent no FaqUrl, so the provider's default is used.
                Assert.Equal(DefaultFaqUrl, settings.FaqUrl);
                Assert.Equal("com.example.chess", settings.PinToDesktopApplications[0].Id);
                // A fresh backup manager reads the file, showing the fetched settings were written
                // to disk.
                var backup = new SourceSettingsBackupManager(folder.Combine(SourceSettingsBackupManager.BackupFilename)).LoadFromFile();
                Assert.Equal("Partner Store", backup.ProductName);
            }
        }

        [Fact]
        public void NullSourceAsksForDefaultAndKeepsServerFaqUrl()
        {
            using (var folder = new TempFolder())
            using (var server = new TestHttpServer())
            {
                // A null source is asked for as "default".
                server.Add(SettingsPath + "default", Json("Store", "http://server/faq"));

                var settings = Get(folder, null, server.Url);

                Assert.Equal("Store", settings.ProductName);
                // The server's FaqUrl wins over the default.
                Assert.Equal("http://server/faq", settings.FaqUrl);
            }
        }

        [Fact]
        public void ServerDownOrBadJsonGivesTheLastBackup()
        {
            using (var folder = new TempFolder())
            {
                string downUrl;
                using (var server = new TestHttpServer())
                {
                    downUrl = server.Url;
                    server.Add(SettingsPath + "partner", Json("Backed Up"));
                    // The first successful fetch writes the backup.
                    Get(folder, "partner", server.Url);

                    server.Add(SettingsPath + "partner", Encoding.UTF8.GetBytes("{ not json"));
                    // With the entry replaced by bad JSON, the backed-up settings are still
                    // returned.
                    Assert.Equal("Backed Up", Get(folder, "partner", server.Url).ProductName);
                }

                // The server is gone by now, and the backup still answers.
                Assert.Equal("Backed Up", Get(folder, "partner", downUrl).ProductName);
            }
        }

        [Fact]
        public void DataProviderGivesServerSettingsOrNull()
        {
            using (var server = new TestHttpServer())
            {
                server.Add(SettingsPath + "partner", Json("Partner Store"));
                server.Add("api30/getSourceSettingsData.json", Json("No Source"));
                var provider = new SourceSettingsDataProvider();

                Assert.Equal("Partner Store", provider.GetSourceSettings(server.Url, "partner").ProductName);
                // No default FAQ URL is filled in here.
                Assert.Null(provider.GetSourceSettings(server.Url, "partner").FaqUrl);
                // An empty source is served by the entry added without a source value.
                Assert.Equal("No Source", provider.GetSourceSettings(server.Url, "").ProductName);
                // A source the server has no entry for gives null.
                Assert.Null(provider.GetSourceSettings(server.Url, "unknown"));
            }
        }
    }
}
