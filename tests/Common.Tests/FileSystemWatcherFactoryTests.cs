/*
 * Checks that the watcher factory accepts either a folder or a single file. A folder watcher sees
 * changes to files inside it, a file watcher is narrowed to that file's name, and a path that does
 * not exist throws. The first test writes to one file and expects the folder watcher and that
 * file's watcher to fire, while the watcher on a sibling file stays silent.
 */
using System;
using System.IO;
using System.Threading;
using Common.Managers;
using Xunit;

namespace Common.Tests
{
    public class FileSystemWatcherFactoryTests
    {
        [Fact]
        public void WatchersOnFolderAndFileSeeAWriteToThatFileOnly()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.Combine("settings.json");
                var other = folder.Combine("other.json");
                File.WriteAllText(file, "{}");
                File.WriteAllText(other, "{}");
                var factory = new FileSystemWatcherFactory();
                var folderChanged = new ManualResetEvent(false);
                var fileChanged = new ManualResetEvent(false);
                var otherChanged = new ManualResetEvent(false);

                using (var folderWatcher = factory.CreateFileSystemWatcher(folder.Path))
                using (var fileWatcher = factory.CreateFileSystemWatcher(file))
                using (var otherWatcher = factory.CreateFileSystemWatcher(other))
                {
                    folderWatcher.Changed += (s, e) => folderChanged.Set();
                    fileWatcher.Changed += (s, e) => fileChanged.Set();
                    otherWatcher.Changed += (s, e) => otherChanged.Set();
                    folderWatcher.EnableRaisingEvents = fileWatcher.EnableRaisingEvents = otherWatcher.EnableRaisingEvents = true;

                    // Gives the watchers time to start before the write, so the change is not
                    // missed.
                    Thread.Sleep(200);
                    File.AppendAllText(file, " ");

                    Assert.True(folderChanged.WaitOne(TimeSpan.FromSeconds(10)));
                    Assert.True(fileChanged.WaitOne(TimeSpan.FromSeconds(10)));
                    // A watcher made from a file path filters on the file name alone.
                    Assert.Equal("other.json", otherWatcher.Filter);
                    // A one-second wait that must time out, because no change event for other.json
                    // may arrive in it.
                    Assert.False(otherChanged.WaitOne(TimeSpan.FromSeconds(1)));
                }
            }
        }

        [Fact]
        public void PathThatDoesNotExistThrows()
        {
            // ThrowsAny accepts any exception derived from IOException.
            Assert.ThrowsAny<IOException>(() => new FileSystemWatcherFactory().CreateFileSystemWatcher("/no/such/path"));
        }
    }
}
