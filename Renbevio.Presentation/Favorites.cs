using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using Renbevio.Business.BP;
using Renbevio.Business.Services;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Presentation.Reactions;
using FavoriteRow = Renbevio.Sqlite.Favorites;

namespace Renbevio.Presentation
{
    /// <summary>
    /// The rider's favourites, by key "&lt;table id&gt;,&lt;item id&gt;": kept on the device by the
    /// favourite service, and held here so that screens can ask about them at once.
    /// </summary>
    public class Favorites
    {
        public static Favorites Instance { get; } = new Favorites();

        readonly HashSet<string> _keys = new HashSet<string>();

        /// <summary>
        /// Published when the favourites were brought from the device or one was added or taken
        /// out.
        /// </summary>
        public Reaction<EventArgs> FavoritesUpdated { get; } = new Reaction<EventArgs>();

        public bool IsFavorite(string key)
        {
            lock (_keys)
            {
                return _keys.Contains(key);
            }
        }

        /// <summary>
        /// The favourite places among those around, as apps whose code is their kind.
        /// </summary>
        public ApplicationInfos[] Apps()
        {
            return Cache.Current.Rows(Location.TableID).Cast<Location>()
                .Where(l => IsFavorite(Location.TableID + "," + l.ID))
                .Select(l => new ApplicationInfos(l.Item)).ToArray();
        }

        /// <summary>
        /// Brings the favourites kept on the device.
        /// </summary>
        public async Task Load()
        {
            var service = Mvx.IoCProvider.Resolve<IFavoriteService>();
            var keys = new List<string>();
            foreach (var type in new[] { FavoritesType.BusStop, FavoritesType.Routes, FavoritesType.Deals })
            {
                keys.AddRange((await service.GetFavorites(type)).Select(f => f.Identifier));
            }

            lock (_keys)
            {
                _keys.Clear();
                _keys.UnionWith(keys);
            }
            FavoritesUpdated.Publish(this, EventArgs.Empty);
        }

        /// <summary>
        /// Adds the item to the favourites, or takes it out when it is one; the server item, when
        /// given, is added or taken out on the server too. Gives whether the item is a favourite
        /// now.
        /// </summary>
        public async Task<bool> Toggle(string table, int id, Favorite_Item serverItem = null)
        {
            var service = Mvx.IoCProvider.Resolve<IFavoriteService>();
            var key = table + "," + id;
            // Places are kept with the deals, the kind of favourite for what is offered around.
            var type = table == Stop.TableID ? FavoritesType.BusStop : table == Line.TableID ? FavoritesType.Routes : FavoritesType.Deals;
            var add = !await service.IsFavorite(key);

            if (add)
            {
                await service.AddFavorites(new FavoriteRow { Identifier = key, type = type });
            }
            else
            {
                foreach (var f in (await service.GetFavorites(type)).Where(f => f.Identifier == key))
                {
                    await service.DeleteFavorite(f);
                }
            }
            if (serverItem != null)
            {
                await Mvx.IoCProvider.Resolve<IUserService>().ToggleFavorite(serverItem, add);
            }

            lock (_keys)
            {
                if (add) _keys.Add(key); else _keys.Remove(key);
            }
            FavoritesUpdated.Publish(this, EventArgs.Empty);
            if (table == Stop.TableID) AroundLocations.Async.Publish(this, new FilterEventArgs(id.ToString(), FilterOrigin.Around));
            if (table == Line.TableID) AroundLines.Async.Publish(this, new FilterEventArgs(id.ToString(), FilterOrigin.Around));
            return add;
        }
    }

    /// <summary>
    /// A place offered around, as an app the rider can keep among the favourites.
    /// </summary>
    public class ApplicationInfos
    {
        public ApplicationInfos(General_Arround_Object item)
        {
            Item = item;
        }

        public General_Arround_Object Item { get; private set; }

        /// <summary>
        /// The kind of place (bikes, cars...); a number would be the id of a stop.
        /// </summary>
        public string Code => Item.Item_Type.ToString();

        /// <summary>
        /// The key of the place among the favourites.
        /// </summary>
        public string GetId()
        {
            return Location.TableID + "," + Item.Item_ID;
        }
    }
}
