using System;
using System.IO;
using System.Threading.Tasks;
using Renbevio.Common.Infrastructure;

namespace Renbevio.IOS.Infrastructure
{
    public class FileManager : Renbevio.Common.Infrastructure.IFileManager
    {
        /// <summary>
        /// This has no setter and is never assigned, so it is always null.
        /// </summary>
        public string PersonalFolder { get; }

        public FileManager()
        {

        }

        public async Task SaveContentAsync(string path, string content)
        {
            // Overwrites any existing file. The explicit Close is redundant with the using block.
            using (var sw = new StreamWriter(path, append: false))
            {
                await sw.WriteAsync(content);
                sw.Close();
            }
        }

        public async Task SaveStreamAsync(string path, Stream content)
        {
            // Creates or truncates the file and holds it exclusively during the copy. The copy
            // starts from the stream's current position.
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                await content.CopyToAsync(fs);
                fs.Close();
            }
        }

        /// <summary>
        /// Despite the Try name, a missing file throws FileNotFoundException instead of returning
        /// null.
        /// </summary>
        public async Task<string> TryReadContentAsync(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException();
            }

            using (var sw = new StreamReader(path))
            {
                var content = await sw.ReadToEndAsync();
                sw.Close();

                return content;
            }
        }

        /// <summary>
        /// The recursive flag is ignored. CreateDirectory always makes missing parents and does
        /// nothing when the folder exists.
        /// </summary>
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
