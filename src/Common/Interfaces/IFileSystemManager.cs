/*
 * File and directory operations behind an interface. Each member is named after the System.IO call
 * it stands for, such as FileOpenRead for File.OpenRead or FileInfoLength for FileInfo.Length.
 */
using System.IO;

namespace Common.Interfaces
{
	public interface IFileSystemManager
	{
		DirectoryInfo CreateDirectory(string path);
		bool DirectoryExists(string path);
		string[] DirectoryGetFiles(string path);
		void FileDelete(string path);
		bool FileExists(string path);
		long FileInfoLength(string fileName);
		/// <summary>
		/// The returned Stream is IDisposable, and the caller must dispose it.
		/// </summary>
		Stream FileOpen(string path, FileMode mode, FileAccess access, FileShare share);
		Stream FileOpenRead(string path);
		Stream FileOpenWrite(string path);
		byte[] FileReadAllBytes(string path);
		string FileReadAllText(string path);
		void FileWriteAllText(string path, string contents);
		void FileWriteAllBytes(string path, byte[] contents);
	}
}
