/*
 * Implements IFileSystemManager by forwarding each call to the matching static System.IO File or
 * Directory method, so JsonDataManager and ShortcutManager work against the interface. Exceptions
 * from System.IO pass through unchanged.
 */
using System.IO;
using Common.Interfaces;

namespace Common.Managers
{
    public class FileSystemManager : IFileSystemManager
    {
        /// <summary>
        /// Creates every missing folder along the path and returns it; a folder that already exists
        /// is not an error.
        /// </summary>
        public DirectoryInfo CreateDirectory(string path)
        {
            return Directory.CreateDirectory(path);
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public string[] DirectoryGetFiles(string path)
        {
            return Directory.GetFiles(path);
        }

        public void FileDelete(string path)
        {
            File.Delete(path);
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Throws FileNotFoundException when the file does not exist, unlike FileExists, which
        /// returns false.
        /// </summary>
        public long FileInfoLength(string fileName)
        {
            return new FileInfo(fileName).Length;
        }

        public Stream FileOpen(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open(path, mode, access, share);
        }

        public Stream FileOpenRead(string path)
        {
            return File.OpenRead(path);
        }

        /// <summary>
        /// FileMode.Create creates the file or truncates an existing one, and FileShare.None keeps
        /// other handles out while the stream is open.
        /// </summary>
        public Stream FileOpenWrite(string path)
        {
            return File.Open(path, FileMode.Create, FileAccess.Write, FileShare.None);
        }

        public byte[] FileReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        public string FileReadAllText(string path)
        {
            return File.ReadAllText(path);
        }

        public void FileWriteAllText(string path, string contents)
        {
            File.WriteAllText(path, contents);
        }

        public void FileWriteAllBytes(string path, byte[] contents)
        {
            File.WriteAllBytes(path, contents);
        }
    }
}
