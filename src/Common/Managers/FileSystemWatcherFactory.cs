using System.IO;
using Common.Interfaces;

namespace Common.Managers
{
    public class FileSystemWatcherFactory : IFileSystemWatcherFactory
    {
        /// <summary>
        /// File.GetAttributes throws when the path does not exist, so the target must already exist
        /// before a watcher is created.
        /// </summary>
        public IFileSystemWatcher CreateFileSystemWatcher(string path)
        {
            bool isDirectoryPath = (File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory;

            if (isDirectoryPath)
            {
                return new FileSystemWatcherWrap(path);
            }

            // FileSystemWatcher accepts (Path + Filter).
            // Then we have to split full file name to path + file.
            // For more details see documentation per FileSystemWatcher class.
            string baseDirectoryName = Directory.GetParent(path).FullName;
            string changesFilter = Path.GetFileName(path);

            return new FileSystemWatcherWrap(baseDirectoryName) { Filter = changesFilter };
        }
    }
}
