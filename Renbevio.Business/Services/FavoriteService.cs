/*
 * Keeps favourites in a SQLite table of the Renbevio.db3 file in the personal folder, and every
 * public operation makes sure the table exists before touching it. SetFilter stores an identifier
 * and raises FilterChanged; ToggleFavorite then works on that stored identifier, inserting a
 * Routes favourite when none exists and deleting it otherwise, before raising FavoriteToggled.
 * Lookups go through two private queries, one matching only the identifier and one matching
 * identifier and type.
 */
using Renbevio.Business.Custom;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using Renbevio.Sqlite;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    public class FavoriteService : IFavoriteService
    {
        private ISQLiteAsyncConnection _cnx;

        public FavoriteService(IFileManager fileManager)
        {
            _cnx = new SQLiteAsyncConnection(fileManager.Combine(fileManager.PersonalFolder, "Renbevio.db3"));
        }

        /// <summary>
        /// Creates the favourites table when the database does not have it yet.
        /// </summary>
        public async Task CheckTable()
        {
            // Each public method calls this first, so no separate setup call is needed before
            // using the service.
            await _cnx.CreateTableAsync<Favorites>();
        }

        public async Task AddFavorites(Favorites f)
        {
            await CheckTable();
            await SaveFavorite(f);
        }

        public async Task DeleteFavorite(Favorites f)
        {
            await CheckTable();
            await DeleteFav(f);
        }

        /// <summary>
        /// Whether a favourite of any type has this identifier.
        /// </summary>
        public async Task<bool> IsFavorite(string name)
        {
            await CheckTable();
            return await GetFavoriteByFilter(name) != null;
        }

        string _filter;
        public void SetFilter(string filter, FilterOrigin origin = FilterOrigin.Ignore)
        {
            _filter = filter;
            // Raised on every call, even when the filter is the same as before.
            _filterChanged?.Invoke(this,new FilterEventArgs(filter,origin));
        }

        event EventHandler<FilterEventArgs> _filterChanged;
        public event EventHandler<FilterEventArgs> FilterChanged
        {
            add => _filterChanged += value;
            remove => _filterChanged -= value;
        }

        /// <summary>
        /// Being async void, callers cannot await it; FavoriteToggled tells them the row was added
        /// or removed. Example: with filter X and no Routes row, a call inserts one; a second call
        /// deletes it.
        /// </summary>
        public async void ToggleFavorite(bool refreshSchedule)
        {
            await CheckTable();
            // Only a Routes favourite matches here, so one of another type with the same
            // identifier is left untouched.
            Favorites fav = await this.GetFavoriteByFilter(_filter,FavoritesType.Routes);

            if (fav == null)
            {
                fav = new Favorites { Identifier = _filter, type = FavoritesType.Routes };
                await this.SaveFavorite(fav);
            }
            else
                await this.DeleteFav(fav);

            _favoriteToggled?.Invoke(this, EventArgs.Empty);
        }

        EventHandler _favoriteToggled;
        public event EventHandler FavoriteToggled
        {
            add => _favoriteToggled += value;
            remove => _favoriteToggled -= value;
        }

        #region busquedas en sqlite

        public async Task<List<Favorites>> GetFavorites(FavoritesType type)
        {
            await CheckTable();
            return await _cnx.Table<Favorites>().Where(f => f.type == type).ToListAsync();
        }

        private async Task<Favorites> GetFavoriteByFilter(string identifier)
        {
            // Gives null when no row matches, which IsFavorite reads as not a favourite.
            return await _cnx.Table<Favorites>()
                         .Where(p => p.Identifier == identifier)
                         .FirstOrDefaultAsync();
        }

        /// <summary>
        /// Retorna un favorito por el identificador y el tipo
        /// </summary>
        async Task<Favorites> GetFavoriteByFilter(string identifier, FavoritesType type)
        {
            return await _cnx.Table<Favorites>()
                        .Where(p => p.Identifier == identifier && p.type == type)
                        .FirstOrDefaultAsync();
        }

        async Task<int> DeleteFav(Favorites fav)
        {
            return await _cnx.DeleteAsync(fav);
        }

        async Task<bool> SaveFavorite(Favorites fav)
        {
            // InsertAsync returns the count of rows added, so true means the row was written.
            return await _cnx.InsertAsync(fav) > 0;
        }
        #endregion
    }
}
