/*
 * Creates a file system watcher for a given path.
 */
namespace Common.Interfaces
{
	public interface IFileSystemWatcherFactory
	{
		IFileSystemWatcher CreateFileSystemWatcher(string path);
	}
}
