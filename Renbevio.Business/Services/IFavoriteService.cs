/*
 * Declares asynchronous storage of Favorites records: a table check, adding, listing by type,
 * deleting, and a lookup by name. It also has a filter setter and a favourite toggle, and two
 * events for filter changes and toggles.
 */
using Renbevio.Sqlite;
using Renbevio.Common;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    public interface IFavoriteService
    {
        Task CheckTable();
        Task AddFavorites(Favorites f);

        Task<List<Favorites>> GetFavorites(FavoritesType type);

        Task DeleteFavorite(Favorites f);

        Task<bool> IsFavorite(string name);

        void SetFilter(string filter, FilterOrigin origin = FilterOrigin.all);

        void ToggleFavorite(bool refreshSchedule);
        event EventHandler<FilterEventArgs> FilterChanged;
        event EventHandler FavoriteToggled;
    }

}
