/*
 * Builds the list of transport items for the favourites screen. SearchItems fills Items first from
 * the apps that Favorites lists, then from the stops and lines that an AroundTransportersQuery
 * finds for the search string and map. While _showFavorite is true it applies Filter first and
 * keeps only stops and lines that are favourites. OnViewStarted subscribes handlers for client
 * state, nearby stops, nearby lines and favourite changes, and each of them starts SearchItems
 * again. IsQueryRunning is shared by every path and stops a second search from starting while one
 * is awaiting its query.
 */
using System;
using System.Diagnostics;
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
    public class FavV2ViewModel : BaseViewModel
    {
        /// <summary>
        /// Set to _searchString when a nearby stop or line matches an event's id.
        /// </summary>
        string _queryString;

        public string QueryString { set => _queryString = value; }

        /// <summary>
        /// Set only through DisplayFavorites. When true, each favourites update rebuilds the list.
        /// </summary>
        bool _favoritedisplayed = false;

        string _searchString;

        public string SearchString { set => _searchString = value; }

        string _searchMap;

        public string SearchMap { set => _searchMap = value; }

        /// <summary>
        /// When true, SearchItems calls Filter and adds only favourite stops and lines. The nearby
        /// handlers switch it off and on again around their searches.
        /// </summary>
        bool _showFavorite;

        /// <summary>
        /// Both flags take the same value here. After that, only _showFavorite is changed by the
        /// handlers.
        /// </summary>
        public bool DisplayFavorites { set => _favoritedisplayed = _showFavorite = value; }

        /// <summary>
        /// OnUserClientState removes its subscription itself after the first true value; until
        /// then it ends when the view stops, as the others do.
        /// </summary>
        public override void OnViewStarted(bool firstTime)
        {

            // Each handler is tied to the view's lifetime, so events that arrive after the view
            // stops are not handled.
            AddLifetimeSubscription(Reactions.UserClientState.Async.SubscribeAsync(OnUserClientState));

            AddLifetimeSubscription(Reactions.AroundLocations.Async.SubscribeAsync(OnAroundLocations));

            
            AddLifetimeSubscription(Reactions.AroundLines.Async.SubscribeAsync(OnAroundLines));
            
            // This starts reloading the favourites. Unlike ReloadFavorites, the first search below
            // does not wait for it to finish.
            Reactions.UIQueries.Await(SearchFavorites);

            // The first search runs with the flags and strings already set through the write-only
            // properties.
            SearchItems(this, EventArgs.Empty);

            // A change to the favourites can rebuild the list, but only while _favoritedisplayed
            // is set.
            AddLifetimeSubscription(Favorites.Instance.FavoritesUpdated.SubscribeAsync(OnFavoritesUpdated));
        }
        void OnUserClientState(object sender, BoolEventArgs e)
        {
            // display popup at the first time search action is launched
            if (e.Value == true)
            {
                // The hint is shown once. Unsubscribing just below stops later true values from
                // showing it again.
                ShowAlert("Depuis l'Accueil, appuyez sur Favoris pour les afficher ou sur Tout pour lancer une recherche");

                Reactions.UserClientState.Async.UnsubscribeAsync(OnUserClientState);

                // The search runs again after the hint, using the current flags.
                SearchItems(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Runs a search for the stop named in the event, but only if that stop is among the stops
        /// around _searchString.
        /// </summary>
        void OnAroundLocations(object sender, FilterEventArgs e)
        {
            // The filter is the id of the stop.
            int.TryParse(e.Filter, out int itemId);
            // If the filter does not parse, itemId stays 0 and this lookup uses id 0.
            var newStop = (Stop)(this.Cache.Get(Stop.TableID, itemId));
            // Nothing happens while favourites are hidden or when the stop is not in the cache.
            if (newStop != null && _showFavorite )
            {
                // Cache.Run is synchronous here, so the event handler waits for the nearby-stops
                // query.
                AroundStopsResult stopsResult = (AroundStopsResult)Cache.Run(new AroundStopsQuery(_searchString));

               Stop[] stops = new Stop[stopsResult.Elements.Length];

                for (int i=0;i<stopsResult.Elements.Length; i++)
                {
                    SectionComposite stopOnLine = stopsResult.Elements[i];
                    // Each element's Section is a stop id, which is resolved through the cache.
                    stops[i] = (Stop)Cache.Get(Stop.TableID, stopOnLine.Section);
                    
                    // The loop stops at the first nearby stop whose id matches the event's id.
                    if (itemId == stops[i].ID)
                    {
                        _queryString = _searchString;
                        // FilteredItems keeps only the rows in the current Items that are the bus
                        // stop with this id.
                        FilteredItems = Items.Where(x => x.ItemType == ItemType.BusStop && x.Id == itemId).ToList();
                        _showFavorite = false;
                        // This first call runs with _showFavorite off, so it skips Filter and
                        // keeps every stop and line. While it awaits its query, the second call
                        // below finds IsQueryRunning set, applies Filter and then returns.
                        SearchItems(this, EventArgs.Empty);
                        _showFavorite = true;
                        SearchItems(this, EventArgs.Empty);

                        break;
                    } 
                }
            }
        }
        /// <summary>
        /// Works like OnAroundLocations, but for the line named in the event among the lines around
        /// _searchString.
        /// </summary>
        void OnAroundLines(object sender, FilterEventArgs e)
        {
            // The filter is the id of the line.
            int.TryParse(e.Filter, out int itemId);
            // If the filter does not parse, itemId stays 0 and this lookup uses id 0.
            var newLine = (Line)(this.Cache.Get(Line.TableID, itemId));
            if (newLine != null && _showFavorite )
            {
                AroundLinesResult linesResult = (AroundLinesResult)Cache.Run(new AroundLinesQuery(_searchString));

                Line[] lines = new Line[linesResult.Lines.Length];

                for (int i=0;i<linesResult.Lines.Length; i++)
                {
                    // Each entry of Lines is a line id, which is resolved through the cache.
                    lines[i] = (Line)Cache.Get(Line.TableID, linesResult.Lines[i]);

                    if (itemId == lines[i].ID)
                    {
                         _queryString = _searchString;
                        // FilteredItems keeps only the rows in the current Items that are the bus
                        // route with this id.
                        FilteredItems = Items.Where(x => x.ItemType == ItemType.BusRoute && x.Id == itemId).ToList();
                        _showFavorite = false;
                        // As with stops, the unfiltered search starts first. The second call then
                        // meets IsQueryRunning while the first is still awaiting.
                        SearchItems(this, EventArgs.Empty);
                        _showFavorite = true;
                        SearchItems(this, EventArgs.Empty);

                        break;
                    } 
                }
            }
        }
        /// <summary>
        /// An async void method: callers go on at once, and everything after the await runs later.
        /// </summary>
        async void SearchItems(object sender, EventArgs e)
        {
            // Filter runs before the busy check, so it still takes effect when a search is already
            // running.
            if(_showFavorite ) {Filter(_searchString,_searchMap);}

            // A search that is already running wins. This call is dropped and is not queued.
            if(IsQueryRunning) { return; }

            // A new collection replaces Items, so rows from earlier searches are dropped.
            this.Items = new ObservableCollection<TransportIemViewModel>();

            IsQueryRunning = true;
            var cancellation = NewCancellation();

            // The favourite apps always come first in the list, before any query results.
            ApplicationInfos[] apps = Favorites.Instance.Apps();

            for(int i=0;i<apps.Length;i++)
            {
                ApplicationInfos app = apps[i];

                int n = 0;

                // A code that does not parse, or no code, leaves n at 0, so the app is shown as a
                // general item.
                try {  n = int.Parse(app.Code); } catch { }

                // A code such as "42" becomes stop 42 from the cache, and its favourite key is
                // Stop.TableID followed by ",42". Zero or negative codes are shown as general
                // items.
                if(n>0)
                {
                    Stop stop = (Stop)(this.Cache.Get(Stop.TableID, n));

                    AddItem(new StopItemViewModel(stop, Favorites.Instance.IsFavorite(Stop.TableID + "," + n)));
                }
                else
                {
                    // General apps look up their favourite state by app.GetId() rather than by a
                    // table-and-id key.
                    AddItem(new GeneralItemViewModel(app, Favorites.Instance.IsFavorite(app.GetId())));
                }
            }
            

            // The query runs on the thread pool with the default distance. The token only keeps
            // the run from starting if it is cancelled first.
            var result = Task.Run(async () => await Cache.RunAsync(
                new AroundTransportersQuery(_searchString, _searchMap, QueryRequests.DEFAULT_DISTANCE)),
                cancellation.Token);

            // Exceptions are swallowed here; the task's status is checked next instead.
            try { await result; } catch { }

            // When the run is cancelled or fails, the busy flag is cleared and the partial list stays
            // as it is.
            if (cancellation.IsCancellationRequested || result.Status != TaskStatus.RanToCompletion)
            {
                IsQueryRunning = false;
                
                return;
            }

            // This is reached only when the task ran to completion, so reading Result does not
            // throw.
            TransportersResult transporters = (TransportersResult)result.Result;

            if(transporters.AddStops!= null)
            {
                foreach(Stop ls in transporters.AddStops)
                {
                    bool isFav = Favorites.Instance.IsFavorite(Stop.TableID + "," + ls.ID);

                    // With favourites hidden every stop is added; otherwise only favourite stops
                    // are.
                    if( !_showFavorite || isFav)
                    {
                        AddItem(new StopItemViewModel(ls, isFav));
                    }
                }
            }

            if (transporters.AddLines != null)
            {
                foreach(Line l in transporters.AddLines)
                {
                    // Null entries in AddLines are skipped.
                    if (l != null)
                    {

                        bool isFav = Favorites.Instance.IsFavorite(Line.TableID + "," + l.ID);

                        if (( !_showFavorite ) || isFav)
                        {
                            AddItem(new LineItemViewModel(l, isFav));
                        }
                    }
                }
            }
            else
            {
                Debug.WriteLine("NOTHING!");
            }

            // The busy flag is cleared here, or above when the query failed or was cancelled.
            IsQueryRunning = false; 
            // The cancellation field is dropped once the search ends normally.
            cts = null;
        }
        /// <summary>
        /// Brings the favourites from the device again, then searches again: the screen does it
        /// each time it appears.
        /// </summary>
        public async Task ReloadFavorites()
        {
            // Waiting here means the search below sees the reloaded favourites.
            await Reactions.UIQueries.Await(SearchFavorites);
            SearchItems(this, EventArgs.Empty);
        }
        /// <summary>
        /// Rebuilds the list when the favourites change, but only while the favourites screen is
        /// shown.
        /// </summary>
        void OnFavoritesUpdated(object sender, EventArgs e)
        {
            if (_favoritedisplayed)
            {
                // The list is emptied first, so nothing stale shows while the search is under way.
                this.Items = new ObservableCollection<TransportIemViewModel>();
                // The search is forced into favourites-only mode, whatever the handlers left it
                // as.
                _showFavorite = true;
                SearchItems(this, EventArgs.Empty); 
            }
        }
    }
}
