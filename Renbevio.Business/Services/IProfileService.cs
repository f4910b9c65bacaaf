/*
 * Declares the user profile contract. It covers CheckTable, profile creation and update, Login
 * with a login and password, a logged-in check, and Logout. Every member returns a Task except
 * GetCurrentProfile, which returns the Profile directly.
 */
using Renbevio.Common;
using Renbevio.Sqlite;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    public interface IProfileService
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task CheckTable();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task CreateProfile(Profile p);

        /// <summary>
        /// This is the only synchronous member, so callers get a Profile without awaiting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Profile GetCurrentProfile();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task UpdateProfile(Profile p);

        /// <summary>
        /// A successful call yields the Profile inside the Task; the signature gives no separate
        /// success flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<Profile> Login(string login, string pass);

        /// <summary>
        /// The answer comes back as Task&lt;bool&gt; rather than a Profile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<bool> GetLogged();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task Logout();
    }
}
