using System.IO;

namespace Common.Interfaces
{
	public interface IFileSystemWatcher : IDisposableObjectWrap<FileSystemWatcher>
	{
		/// <summary>
		/// Mirrors the FileSystemWatcher members used by callers.
		/// </summary>
		NotifyFilters NotifyFilter { get; set; }
		string Filter { get; set; }
		bool EnableRaisingEvents { get; set; }
		event FileSystemEventHandler Changed;
	}
}
