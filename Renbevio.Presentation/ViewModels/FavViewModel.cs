/*
 * Builds the favourites list for this screen: favourite apps first, then the stops and locations
 * found around the current search string and map. OnViewStarted connects three reaction streams
 * and the favourites-updated stream, and every path ends in SearchItems. SearchItems and the event
 * handlers share _searchString, _showFavorite and the IsQueryRunning flag. A search that starts
 * while another is running returns at once, so when calls overlap only the first one fills the
 * list. SearchItems sets _showFavorite to false on each call, so the favourite-only handling in
 * OnAroundItems depends on DisplayFavorites setting the flag again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using Renbevio.Common;
using Renbevio.Business;

using Renbevio.Presentation.Framework;

using Renbevio.Client.User;
using Renbevio.Client;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// Earlier favourites screen; its search always resets _showFavorite to false, so every result
    /// is shown with only a favourite flag on each item.
    /// </summary>
    public class FavViewModel : BaseViewModel
    {
        string _queryString;

        public string QueryString { set => _queryString = value; }

        bool _favoritedisplayed = false;

        string _searchString;

        public string SearchString { set => _searchString = value; }

        string _searchMap;

        public string SearchMap { set => _searchMap = value; }

        bool _showFavorite;

        /// <summary>
        /// The value is also copied into _favoritedisplayed. SearchItems never resets that copy, so
        /// it still gates the favourites-updated handler after a search.
        /// </summary>
        public bool DisplayFavorites { set => _favoritedisplayed = _showFavorite = value; }

        public override void OnViewStarted(bool firstTime)
        {

            AddLifetimeSubscription(Reactions.UserClientState.Async.SubscribeAsync(OnUserClientState));

            // Location events call SearchItems directly; a text sender becomes the search string.
            AddLifetimeSubscription(Reactions.AroundLocations.Async.SubscribeAsync(SearchItems));

            AddLifetimeSubscription(Reactions.AroundLines.Async.SubscribeAsync(OnAroundItems));
            

            // This search runs before SearchFavorites is queued, and the task from Await is not
            // awaited here. The first search therefore reads the favourites as they stand at that
            // moment.
            SearchItems(_searchString, EventArgs.Empty);
            Reactions.UIQueries.Await(SearchFavorites);
            // A change to the favourites rebuilds the list only while _favoritedisplayed is true.
            // The list is emptied first, so it is also cleared when SearchItems returns early
            // because a query is already running.
            AddLifetimeSubscription(Favorites.Instance.FavoritesUpdated.SubscribeAsync(async (x, y) =>
            {
                if (_favoritedisplayed)
                {
                    this.Items = new ObservableCollection<TransportIemViewModel>();
                    SearchItems(_searchString, EventArgs.Empty);
                }
            }));
        }

        void OnUserClientState(object sender, BoolEventArgs e)
        {
            // display popup at the first time search action is launched
            if (e.Value == true)
            {
                ShowAlert("Depuis l'Accueil, appuyez sur Favoris pour les afficher ou sur Tout pour lancer une recherche");

                // The handler removes itself after the first true value, so this subscription
                // shows the alert only once.
                Reactions.UserClientState.Async.UnsubscribeAsync(OnUserClientState);

                SearchItems(_searchString, EventArgs.Empty);
            }
        }

        async void SearchItems(object sender, EventArgs e)
        {
            // A text sender is the new search string; any other sender keeps the current one.
            _searchString = sender as string ?? _searchString;
            // Because this resets _showFavorite, the OnAroundItems branches only run when the flag
            // has been set again between searches.
            _showFavorite = false;

            if (IsQueryRunning) { return; }

            this.Items = new ObservableCollection<TransportIemViewModel>();

            IsQueryRunning = true;
            var cancellation = NewCancellation();

            ApplicationInfos[] apps = Favorites.Instance.Apps();

            for (int i = 0; i < apps.Length; i++)
            {
                ApplicationInfos app = apps[i];

                int n = 0;

                // For example, the code "42" gives n = 42, and the row becomes the cached stop 42.
                // A null code, "abc", "0" or "-3" leaves n at 0 or below, so the app is listed as
                // a general item.
                try { n = int.Parse(app.Code); } catch { }

                if (n > 0)
                {
                    Stop stop = (Stop)(this.Cache.Get(Stop.TableID, n));

                    // The favourite key joins the stop table id and the code with a comma, in the
                    // same form used for the nearby stops below.
                    AddItem(new StopItemViewModel(stop, Favorites.Instance.IsFavorite(Stop.TableID + "," + n)));
                }
                else
                {
                    AddItem(new GeneralItemViewModel(app, Favorites.Instance.IsFavorite(app.GetId())));
                }
            }


            var result = Task.Run(async () => await Cache.RunAsync(
                new AroundTransportersQuery(_searchString, _searchMap, QueryRequests.DEFAULT_DISTANCE)),
                cancellation.Token);

            // Any exception from the query is swallowed here. The status check below decides
            // whether the result can be used.
            try { await result; } catch { }

            if (cancellation.IsCancellationRequested || result.Status != TaskStatus.RanToCompletion)
            {
                IsQueryRunning = false;

                return;
            }

            TransportersResult transporters = (TransportersResult)result.Result;

            if (transporters.AddStops != null)
            {
                foreach (Stop ls in transporters.AddStops)
                {
                    AddItem(new StopItemViewModel(ls, Favorites.Instance.IsFavorite(Stop.TableID + "," + ls.ID)));
                }
            }

            // Unlike the V2 screen, this one lists nearby locations instead of lines.
            if (transporters.AddLocations != null)
            {
                foreach (Location lc in transporters.AddLocations)
                {
                    // Locations use the location table id in their favourite key. A location and a
                    // stop with the same numeric id therefore get different keys.
                    AddItem(new GeneralItemViewModel(lc, Favorites.Instance.IsFavorite(Location.TableID + "," + lc.ID)));
                }
            }

            IsQueryRunning = false;
            cts = null;
        }

        /// <summary>
        /// The same numeric id is looked up in both the stop table and the line table. When it
        /// exists in both, each branch can run in turn.
        /// </summary>
        void OnAroundItems(object sender, FilterEventArgs e)
        {
            // The filter is the id of the stop or of the line.
            int.TryParse(e.Filter, out int itemId);
            var newStop = (Stop)(this.Cache.Get(Stop.TableID, itemId));
            if (newStop != null && _showFavorite)
            {
                // The nearby stops for the current search string are queried synchronously. Each
                // element's section id is resolved to a cached stop until the event's id is found.
                AroundStopsResult stopsResult = (AroundStopsResult)Cache.Run(new AroundStopsQuery(_searchString));

                Stop[] stops = new Stop[stopsResult.Elements.Length];

                for (int i = 0; i < stopsResult.Elements.Length; i++)
                {
                    SectionComposite stopOnLine = stopsResult.Elements[i];
                    stops[i] = (Stop)Cache.Get(Stop.TableID, stopOnLine.Section);

                    if (itemId == stops[i].ID)
                    {
                        _queryString = _searchString;
                        // FilteredItems is taken from the rows that exist before the searches
                        // below replace Items.
                        FilteredItems = Items.Where(x => x.ItemType == ItemType.BusStop && x.Id == itemId).ToList();
                        // The second call does nothing while the first is still running, because
                        // of the IsQueryRunning check.
                        SearchItems(_searchString, EventArgs.Empty);
                        SearchItems(_searchString, EventArgs.Empty);

                        break;
                    }
                }
            }

            var newLine = (Line)(this.Cache.Get(Line.TableID, itemId));
            if (newLine != null && _showFavorite)
            {
                AroundLinesResult linesResult = (AroundLinesResult)Cache.Run(new AroundLinesQuery(_searchString));

                Line[] lines = new Line[linesResult.Lines.Length];

                for (int i = 0; i < linesResult.Lines.Length; i++)
                {
                    lines[i] = (Line)Cache.Get(Line.TableID, linesResult.Lines[i]);

                    if (itemId == lines[i].ID)
                    {
                        _queryString = _searchString;
                        // This works like the stop branch, but it keeps the route rows whose id
                        // matches the line.
                        FilteredItems = Items.Where(x => x.ItemType == ItemType.BusRoute && x.Id == itemId).ToList();
                        SearchItems(_searchString, EventArgs.Empty);
                        SearchItems(_searchString, EventArgs.Empty);

                        break;
                    }
                }
            }
        }
    }
}
