using System;
using MvvmCross.Plugin.File;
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
        /// </summary>
        private const string DB_URL = "http://downloads.example/projet/MyRide/GTFS_TO_SQLITE.db";
        private const string DB_NAME = "renbevio.db";
        private string _dbPath;

        public DbDownloader()
        {
        }

        private void success()
        {
        }

        private void fail(Exception ex)
        {
        }
    }
}
