/*
 * Presents a FileSystemWatcher through IFileSystemWatcher, forwarding every property and the
 * Changed event to the wrapped instance. No notifications arrive until EnableRaisingEvents is set
 * to true.
 */
using System.IO;
using Common.Helpers;
using Common.Interfaces;

namespace Common.Managers
{
    public class FileSystemWatcherWrap : DisposableObjectWrapBase<FileSystemWatcher>, IFileSystemWatcher
    {
        public FileSystemWatcherWrap(string path)
            : base(new FileSystemWatcher(path))
        {
        }

        public NotifyFilters NotifyFilter
        {
            get { return WrappedObject.NotifyFilter; }
            set { WrappedObject.NotifyFilter = value; }
        }

        public string Filter
        {
            get { return WrappedObject.Filter; }
            set { WrappedObject.Filter = value; }
        }

        public bool EnableRaisingEvents
        {
            get { return WrappedObject.EnableRaisingEvents; }
            set { WrappedObject.EnableRaisingEvents = value; }
        }

        /// <summary>
        /// Handlers attach to the inner watcher, so the sender they receive is that
        /// FileSystemWatcher, not this wrapper.
        /// </summary>
        public event FileSystemEventHandler Changed
        {
            add { WrappedObject.Changed += value; }
            remove { WrappedObject.Changed -= value; }
        }
    }
}
