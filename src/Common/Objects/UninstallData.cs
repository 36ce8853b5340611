#region

using System;
using System.Collections.Generic;

#endregion

namespace Common.Objects
{
    /// <summary>
    /// What the uninstaller removes: shortcuts, files, process names and the shortcut url. The
    /// lists start empty.
    /// </summary>
    [Serializable]
    public class UninstallData
    {
        public UninstallData()
        {
            Shortcuts = new List<Shortcut>();
            Files = new List<UninstallFile>();
            ExeNames = new List<string>();
        }

        public List<Shortcut> Shortcuts { get; set; }
        public List<UninstallFile> Files { get; set; }
        public List<string> ExeNames { get; set; }
        public string ShortcutUrl { get; set; }
    }

    [Serializable]
    public class UninstallFile
    {
        public string FilePath { get; set; }
        public string AppId { get; set; }
    }
}
