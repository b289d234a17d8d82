using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace FenreraFileSystem
{
    /// <summary>
    /// Watches the shared folders; a burst of changes raises DirectoryChanged once, half a second
    /// after the last one.
    /// </summary>
    public class FenreraDirectoryMonitor : IDisposable
    {
        private readonly List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
        private readonly Timer quietTimer;

        public event EventHandler DirectoryChanged;

        public FenreraDirectoryMonitor()
        {
            quietTimer = new Timer(state => DirectoryChanged?.Invoke(this, EventArgs.Empty));
        }

        public void Watch(IEnumerable<string> folders)
        {
            StopWatching();
            foreach (string folder in folders)
            {
                if (!Directory.Exists(folder))
                {
                    continue;
                }
                FileSystemWatcher watcher = new FileSystemWatcher(folder);
                watcher.IncludeSubdirectories = true;
                watcher.Created += OnChanged;
                watcher.Deleted += OnChanged;
                watcher.Renamed += OnChanged;
                watcher.EnableRaisingEvents = true;
                watchers.Add(watcher);
            }
        }

        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            quietTimer.Change(500, Timeout.Infinite);
        }

        private void StopWatching()
        {
            foreach (FileSystemWatcher watcher in watchers)
            {
                watcher.Dispose();
            }
            watchers.Clear();
        }

        public void Dispose()
        {
            StopWatching();
            quietTimer.Dispose();
        }
    }
}
