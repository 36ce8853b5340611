// Stand-in for the Windows Shell's shell-link (.lnk) objects, which these machines lack. It is not
// compiled into the library: the example and the tests compile it in and hand it to ShortcutManager.
// A link is saved as plain "Name=value" lines instead of the Shell's binary format.
using System.Collections.Generic;
using System.IO;
using Common.Interfaces;

namespace Stubs.Shell
{
    public class ShellLinkCreator : IShortcutLinkCreator
    {
        public IShortcutLink CreateShortcutLink(string shortcutPath)
        {
            return new ShellLink(shortcutPath);
        }

        public IShortcutLink GetExistingShortcutLink(string shortcutPath)
        {
            // A missing file gives null. Reading parses the stub's own "Name=value" text, so a
            // binary .lnk written by the real Windows Shell yields none of its actual properties
            // here, unlike the Shell, which reads them.
            if (!File.Exists(shortcutPath))
            {
                return null;
            }

            var values = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(shortcutPath))
            {
                var separator = line.IndexOf('=');
                if (separator > 0)
                {
                    values[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }

            values.TryGetValue(nameof(IShortcutLink.TargetPath), out var targetPath);
            values.TryGetValue(nameof(IShortcutLink.Arguments), out var arguments);
            values.TryGetValue(nameof(IShortcutLink.WorkingDirectory), out var workingDirectory);
            values.TryGetValue(nameof(IShortcutLink.IconLocation), out var iconLocation);
            values.TryGetValue(nameof(IShortcutLink.Description), out var description);

            return new ShellLink(shortcutPath)
            {
                TargetPath = targetPath,
                Arguments = arguments,
                WorkingDirectory = workingDirectory,
                IconLocation = iconLocation,
                Description = description
            };
        }

        private class ShellLink : IShortcutLink
        {
            private readonly string path;

            public ShellLink(string path)
            {
                this.path = path;
            }

            public string Arguments { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                File.WriteAllLines(path, new[]
                {
                    nameof(TargetPath) + "=" + TargetPath,
                    nameof(Arguments) + "=" + Arguments,
                    nameof(WorkingDirectory) + "=" + WorkingDirectory,
                    nameof(IconLocation) + "=" + IconLocation,
                    nameof(Description) + "=" + Description
                });
            }
        }
    }
}
