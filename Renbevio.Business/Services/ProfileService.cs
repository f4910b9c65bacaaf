/*
 * Keeps user profiles in a local SQLite database and tracks the one in use in memory. Login asks
 * the user service to check the credentials. On success it saves a profile marked as logged in and
 * makes it current. Logout clears that mark, saves the profile and forgets it. Every write goes
 * through CreateProfile, which creates the table first, so no separate setup call is needed before
 * saving.
 */
using System;
using System.Threading.Tasks;
using Renbevio.Client;
using Renbevio.Client.Configuration;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using Renbevio.Sqlite;
using SQLite;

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

        public ProfileService(IFileManager fileManager)
        {
            _cnx = new SQLiteAsyncConnection(fileManager.Combine(fileManager.PersonalFolder, "Renbevio.db3"));
        }

        public async Task CheckTable()
        {
            await _cnx.CreateTableAsync<Profile>();
        }

        public async Task CreateProfile(Profile p)
        {
            await CheckTable();
            await _cnx.InsertOrReplaceAsync(p);
        }

        public Profile GetCurrentProfile()
        {
            // Null until UpdateProfile or a successful Login sets it, and null again after Logout;
            // it is not loaded back from the database.
            return _currentProfile;
        }

        public async Task UpdateProfile(Profile p)
        {
            await CreateProfile(p);
            // The profile is saved before it becomes current, so if the save throws, the previous
            // current profile is kept.
            _currentProfile = p;
        }

        /// <summary>
        /// Asks the user service to log in with the user name and password; null when it refuses.
        /// </summary>
        public async Task<Profile> Login(string login, string pass)
        {
            var url = ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", "kotol");
            var proxy = ServiceHelper.GetUserService(BindingHelper.GetUserBinding(), new System.ServiceModel.EndpointAddress(url));
            System_Login_Response response;
            try
            {
                response = await proxy.LoginAsync(new System_Login_Request
                {
                    Authentication_Metod = System_Login_RequestAuthentication_Method_Type.By_User_password,
                    User_name = login,
                    Password = pass,
                    User_Login_Time = DateTime.Now
                });
            }
            finally
            {
                // Runs whether the login call returns or throws, so the proxy is cleaned up before
                // any exception reaches the caller.
                await proxy.CleanAsync();
            }
            if (response == null || !response.Logged_In)
            {
                return null;
            }
            await UpdateProfile(new Profile { Login = login, Logged = true });
            return _currentProfile;
        }

        public async Task<bool> GetLogged()
        {
            await CheckTable();
            // Reads the database rather than the in-memory profile, so this can return true while
            // GetCurrentProfile still returns null.
            return await _cnx.Table<Profile>().Where(p => p.Logged).CountAsync() > 0;
        }

        public async Task Logout()
        {
            if (_currentProfile != null)
            {
                _currentProfile.Logged = false;
                await CreateProfile(_currentProfile);
                _currentProfile = null;
            }
        }
    }
}
