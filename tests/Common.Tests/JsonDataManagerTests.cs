/*
 * Checks the JSON-backed configuration manager: defaults before a file exists, values read back
 * after a save, and how a bad file or a failed write behaves with error throwing on or off.
 */
using System;
using System.IO;
using Common.Managers;
using Common.Objects;
using Xunit;

namespace Common.Tests
{
    public class JsonDataManagerTests
    {
        [Fact]
        public void ConfigurationIsDefaultUntilSavedThenLoadsSavedValues()
        {
            using (var folder = new TempFolder())
            {
                // The user subfolder does not exist yet, so the save below has to create it.
                var path = Path.Combine(folder.Path, "user", CommonConfigurationManager.ConfigFilename);
                var manager = new CommonConfigurationManager(path);

                var defaults = manager.LoadFromFile();
                Assert.False(defaults.ShowAdOnGameStart);
                Assert.False(defaults.DisableQuickLaunch);

                Assert.True(manager.SaveToFile(new CommonConfiguration { ShowAdOnGameStart = true, DisableLaunchFromWeb = true }));
                // A new manager reads the values, so they must come from the file and not from the
                // first instance.
                var loaded = new CommonConfigurationManager(path).LoadFromFile();

                Assert.True(loaded.ShowAdOnGameStart);
                Assert.True(loaded.DisableLaunchFromWeb);
                // Properties not set when saving come back with their defaults.
                Assert.False(loaded.OptimizationInfoShown);
            }
        }

        [Fact]
        public void UnreadableJsonThrowsOnlyWithThrowOnError()
        {
            using (var folder = new TempFolder())
            {
                var path = folder.Combine(CommonConfigurationManager.ConfigFilename);
                File.WriteAllText(path, "{ not json");

                // Assert.Throws demands exactly Exception, not a derived type.
                Assert.Throws<Exception>(() => new CommonConfigurationManager(path).LoadFromFile());
                // With the third argument false, the same broken file gives a default
                // configuration instead of throwing.
                Assert.False(new CommonConfigurationManager(path, null, false).LoadFromFile().ShowAdOnGameStart);
            }
        }

        [Fact]
        public void FailedWriteThrowsOnlyWithThrowOnError()
        {
            using (var folder = new TempFolder())
            {
                // A folder stands where the file should be written.
                var path = folder.Path;

                Assert.Throws<Exception>(() => new CommonConfigurationManager(path).SaveToFile(new CommonConfiguration()));
                // With throwing turned off, the failed write is reported by a false result.
                Assert.False(new CommonConfigurationManager(path, null, false).SaveToFile(new CommonConfiguration()));
            }
        }
    }
}
