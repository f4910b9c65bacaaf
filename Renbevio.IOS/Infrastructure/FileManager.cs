/*
 * Gives shared code file access on iOS by passing calls through to System.IO: existence checks,
 * joining paths, reading and writing whole text or stream content, and deleting files or folders.
 * The Read and Write members hand off to the public async helpers further down, so both sets
 * behave alike. PersonalFolder is resolved once in the constructor. Every other method takes a
 * full path and keeps no state between calls.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Renbevio.Common.Infrastructure;

namespace Renbevio.IOS.Infrastructure
{
    public class FileManager : Renbevio.Common.Infrastructure.IFileManager
    {
        /// <summary>
        /// The app's documents folder.
        /// </summary>
        public string PersonalFolder { get; }

        public FileManager()
        {
            // SpecialFolderOption.Create makes the folder when it does not exist yet, so
            // PersonalFolder can be written to straight away.
            PersonalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public bool DirectoryExists(string path)
        {
            return FolderExists(path);
        }

        public string Combine(params string[] paths)
        {
            return Path.Combine(paths);
        }

        public Task<string> Read(string path)
        {
            return TryReadContentAsync(path);
        }

        public Stream OpenRead(string path)
        {
            // The caller owns the returned stream and must dispose it.
            return File.OpenRead(path);
        }

        public Task Write(string path, string content)
        {
            return SaveContentAsync(path, content);
        }

        public Task Write(string path, Stream content)
        {
            return SaveStreamAsync(path, content);
        }

        public Task DeleteFolder(string path, bool recursive = true)
        {
            // The deletion runs before the task is returned, so a missing folder or any other
            // error is thrown to the caller directly rather than through the task.
            Directory.Delete(path, recursive);
            return Task.CompletedTask;
        }

        public Task DeleteFile(string path)
        {
            File.Delete(path);
            return Task.CompletedTask;
        }

        public async Task SaveContentAsync(string path, string content)
        {
            // append: false truncates an existing file, so the content replaces it rather than
            // adding to it.
            using (var sw = new StreamWriter(path, append: false))
            {
                await sw.WriteAsync(content);
                sw.Close();
            }
        }

        public async Task SaveStreamAsync(string path, Stream content)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                await content.CopyToAsync(fs);
                fs.Close();
            }
        }

        public async Task<string> TryReadContentAsync(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException();
            }

            using (var reader = new StreamReader(path))
            {
                var content = await reader.ReadToEndAsync();
                reader.Close();

                return content;
            }
        }

        public void EnsureFolderExists(string path, bool recursive)
        {
            Directory.CreateDirectory(path);
        }

        public bool FolderExists(string path)
        {
            return Directory.Exists(path);
        }
    }
}
