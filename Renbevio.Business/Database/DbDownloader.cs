using System;
using System.Net.Http;
using System.Threading.Tasks;
using MvvmCross.Plugin.File;
using Renbevio.Client.Configuration;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;

namespace Renbevio.Business.Database
{
    /// <summary>
    /// Reads and writes the local database file through the injected file store and file manager.
    /// </summary>
    public class DbDownloader : IDbDownloader
    {
        private readonly IMvxFileStore _fileStore;
        private readonly IFileManager _fileManager;

        private bool _dbUpdated;
        private bool _downloadFinished;

        /// <summary>
        /// Remote source of the timetable database file, stored locally under DB_NAME at _dbPath.
        /// RENBEVIO_SERVER, when set, replaces its scheme, host and port; its version is read from
        /// the same address with ".version" added, and kept beside the local file.
        /// </summary>
        private const string DB_URL = "http://downloads.example/projet/MyRide/GTFS_TO_SQLITE.db";
        private const string DB_NAME = "renbevio.db";
        private string _dbPath;
        private readonly string _dbUrl;

        public DbDownloader(IMvxFileStore fileStore, IFileManager fileManager)
        {
            _fileStore = fileStore;
            _fileManager = fileManager;
            _dbPath = fileManager.Combine(fileManager.PersonalFolder, DB_NAME);
            var server = Environment.GetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING);
            _dbUrl = string.IsNullOrEmpty(server) ? DB_URL : new Uri(new Uri(server), new Uri(DB_URL).PathAndQuery).ToString();
        }

        public async Task<bool> DownloadBase()
        {
            _downloadFinished = false;
            try
            {
                using (var client = new HttpClient())
                {
                    var version = await client.GetStringAsync(_dbUrl + ".version");
                    _fileStore.WriteFile(_dbPath, await client.GetByteArrayAsync(_dbUrl));
                    await _fileManager.Write(_dbPath + ".version", version);
                }
                success();
            }
            catch (Exception ex)
            {
                fail(ex);
            }
            return _dbUpdated;
        }

        /// <summary>
        /// True when there is no local database yet or the server holds another version; false
        /// as well when the server cannot be asked.
        /// </summary>
        public async Task<bool> CheckNewVersion()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var version = await client.GetStringAsync(_dbUrl + ".version");
                    return !_fileManager.FileExists(_dbPath + ".version") || await _fileManager.Read(_dbPath + ".version") != version;
                }
            }
            catch (HttpRequestException)
            {
                return false;
            }
        }

        private void success()
        {
            _dbUpdated = true;
            _downloadFinished = true;
        }

        private void fail(Exception ex)
        {
            _dbUpdated = false;
            _downloadFinished = true;
        }
    }
}
