using Renbevio.Common;
using Renbevio.Sqlite;

namespace Renbevio.Business.Services
{
    public class ProfileService : IProfileService
    {
        /// <summary>
        /// Local database connection in which user profiles are stored.
        /// </summary>
        private ISQLiteAsyncConnection _cnx;
        /// <summary>
        /// Profile currently in use, kept in memory alongside the database.
        /// </summary>
        private Profile _currentProfile;

        public ProfileService() { }
    }
}
