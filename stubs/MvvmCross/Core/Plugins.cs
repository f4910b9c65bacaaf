// Stand-in for MvvmCross: the plugin manager and the File and WebBrowser plugins
// (MvvmCross.Plugin, MvvmCross.Plugin.File, MvvmCross.Plugin.WebBrowser).
// Only the members Renbevio calls; not the real library.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MvvmCross.Plugin
{
    public interface IMvxPlugin
    {
        /// <summary>
        /// Registers what the plugin provides.
        /// </summary>
        void Load();
    }

    /// <summary>
    /// Handed to MvxSetup.LoadPlugins.
    /// </summary>
    public interface IMvxPluginManager
    {
        /// <summary>
        /// Creates the plugin and calls Load, once per plugin type.
        /// </summary>
        void EnsurePluginLoaded<TPlugin>() where TPlugin : IMvxPlugin, new();
    }

    public class MvxPluginManager : IMvxPluginManager
    {
        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        public void EnsurePluginLoaded<TPlugin>() where TPlugin : IMvxPlugin, new()
        {
            lock (_loaded)
            {
                if (!_loaded.Add(typeof(TPlugin)))
                {
                    return;
                }
            }

            new TPlugin().Load();
        }
    }
}

namespace MvvmCross.Plugin.File
{
    /// <summary>
    /// Files addressed by paths relative to the store's root folder.
    /// </summary>
    public interface IMvxFileStore
    {
        string NativePath(string path);

        bool Exists(string path);

        bool FolderExists(string folderPath);

        void EnsureFolderExists(string folderPath);

        bool TryReadTextFile(string path, out string contents);

        void WriteFile(string path, string contents);

        void WriteFile(string path, IEnumerable<byte> contents);

        void DeleteFile(string path);
    }

    /// <summary>
    /// IMvxFileStore over System.IO, rooted at a base folder (created when needed). A rooted path
    /// is used as it is.
    /// </summary>
    public class MvxFileStore : IMvxFileStore
    {
        public MvxFileStore(string rootFolder)
        {
            RootFolder = rootFolder ?? throw new ArgumentNullException(nameof(rootFolder));
        }

        public string RootFolder { get; }

        public string NativePath(string path)
        {
            return Path.Combine(RootFolder, path ?? string.Empty);
        }

        public bool Exists(string path)
        {
            return System.IO.File.Exists(NativePath(path));
        }

        public bool FolderExists(string folderPath)
        {
            return Directory.Exists(NativePath(folderPath));
        }

        public void EnsureFolderExists(string folderPath)
        {
            Directory.CreateDirectory(NativePath(folderPath));
        }

        public bool TryReadTextFile(string path, out string contents)
        {
            var fullPath = NativePath(path);
            if (!System.IO.File.Exists(fullPath))
            {
                contents = null;
                return false;
            }

            contents = System.IO.File.ReadAllText(fullPath);
            return true;
        }

        public void WriteFile(string path, string contents)
        {
            var fullPath = PrepareForWrite(path);
            System.IO.File.WriteAllText(fullPath, contents ?? string.Empty);
        }

        public void WriteFile(string path, IEnumerable<byte> contents)
        {
            var fullPath = PrepareForWrite(path);
            System.IO.File.WriteAllBytes(fullPath, contents?.ToArray() ?? Array.Empty<byte>());
        }

        public void DeleteFile(string path)
        {
            var fullPath = NativePath(path);
            if (System.IO.File.Exists(fullPath))
            {
                System.IO.File.Delete(fullPath);
            }
        }

        private string PrepareForWrite(string path)
        {
            var fullPath = NativePath(path);
            var folder = Path.GetDirectoryName(fullPath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            return fullPath;
        }
    }
}

namespace MvvmCross.Plugin.WebBrowser
{
    public interface IMvxWebBrowserTask
    {
        void ShowWebPage(string url);
    }

    /// <summary>
    /// Opens nothing: it records the last page asked for.
    /// </summary>
    public class MvxWebBrowserTask : IMvxWebBrowserTask
    {
        public string LastUrl { get; private set; }

        public void ShowWebPage(string url)
        {
            LastUrl = url;
        }
    }
}
