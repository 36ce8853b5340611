/*
 * Wraps a FileSystemWatcher, exposing its filter settings, its switch for raising events and its
 * Changed event.
 */
using System.IO;

namespace Common.Interfaces
{
	public interface IFileSystemWatcher : IDisposableObjectWrap<FileSystemWatcher>
	{
		NotifyFilters NotifyFilter { get; set; }
		string Filter { get; set; }
		bool EnableRaisingEvents { get; set; }
		event FileSystemEventHandler Changed;
	}
}
