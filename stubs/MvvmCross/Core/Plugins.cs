// Stand-in for MvvmCross: the plugin manager and the File and WebBrowser plugins
// (MvvmCross.Plugin, MvvmCross.Plugin.File, MvvmCross.Plugin.WebBrowser).
// Only the members Renbevio calls; not the real library.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MvvmCross.Plugin
{
    /// <summary>
    /// Handed to MvxSetup.LoadPlugins.
    /// </summary>
    public interface IMvxPluginManager
    {
    }

    public class MvxPluginManager : IMvxPluginManager
    {
    }
}

namespace MvvmCross.Plugin.File
{
    /// <summary>
    /// Files addressed by paths relative to the store's root folder.
    /// </summary>
    public interface IMvxFileStore
    {

        void WriteFile(string path, IEnumerable<byte> contents);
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

        public void WriteFile(string path, IEnumerable<byte> contents)
        {
            var fullPath = PrepareForWrite(path);
            System.IO.File.WriteAllBytes(fullPath, contents?.ToArray() ?? Array.Empty<byte>());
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
