using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Resources;
using Renbevio.Business;
using Renbevio.Business.Services;
using Renbevio.Client;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.Commands;

namespace Renbevio.Presentation.ViewModels
{
    public abstract class TransportIemViewModel : BaseViewModel
    {
        protected TransportIemViewModel()
        {
            ToggleFavoriteCommand = new MvxAsyncCommand(async () => IsFavorite = await Favorites.Instance.Toggle(TableID, Id, ServerFavorite));
        }

        public int Id { set; get; }
        public int AgencyId { set; get; }
        public bool ShowDetails { set; get; }
        public ItemType ItemType { set; get; }

        /// <summary>
        /// The cache table of the row's item; with Id, its key among the favourites.
        /// </summary>
        public string TableID { set; get; }

        /// <summary>
        /// What the row is listed, and searched, under.
        /// </summary>
        public string Title { set; get; }

        public bool IsFavorite { get => Get<bool>(); set => Set(value); }

        /// <summary>
        /// Adds the row's item to the rider's favourites, or takes it out.
        /// </summary>
        public IMvxAsyncCommand ToggleFavoriteCommand { get; private set; }

        /// <summary>
        /// What the server keeps of the item among the rider's favourites; null when only the
        /// device keeps it.
        /// </summary>
        protected virtual Renbevio.Client.User.Favorite_Item ServerFavorite => null;
    }

    /// <summary>
    /// The routes around, as the list under the map shows them.
    /// </summary>
    public class AroundViewModel : BaseViewModel
    {
        public string QueryString { set; private get; }

        public string SearchString { set; get; }

        public string SearchMap { set; get; }

        public bool DisplayFavorites { set; get; }

        readonly IRoutesService _routesService;
        readonly IMapService _mapService;
        readonly IFavoriteService _favoriteService;

        public AroundViewModel(IRoutesService routesService, IMapService mapService, IFavoriteService favoriteService)
        {
            _routesService = routesService;
            _mapService = mapService;
            _favoriteService = favoriteService;
        }

        public override void OnViewStarted(bool firstTime)
        {
            // While the view is shown, the list follows the routes around and the filters the map
            // and the other screens set.
            Observe(Observable.FromEventPattern<BoolEventArgs>(h => _routesService.ItemsAroundCollectionChanged += h, h => _routesService.ItemsAroundCollectionChanged -= h),
                e => BindLocationSearchOnChanged(e.EventArgs.Value));
            Observe(Observable.FromEventPattern<FilterEventArgs>(h => _mapService.EventFilterChanged += h, h => _mapService.EventFilterChanged -= h),
                e => BindFilterStopChanged(e.EventArgs));
            Observe(Observable.FromEventPattern<FilterEventArgs>(h => _favoriteService.FilterChanged += h, h => _favoriteService.FilterChanged -= h),
                e => BindFilterChanged(e.EventArgs));

            if (firstTime)
            {
                // InitialLoad is async void and is not awaited; the routes arrive through
                // ItemsAroundCollectionChanged.
                InitialLoad();
            }
        }

        private async void InitialLoad()
        {
            await _routesService.RequestAround();
        }

        private void BindLocationSearchOnChanged(bool value)
        {
            if (value)
                ExecSearch();
            else
                ShowNoPoints();
        }

        /// <summary>
        /// Lists the routes around, only the favourite ones while favourites are on display.
        /// </summary>
        private void ExecSearch()
        {
            Items = new ObservableCollection<TransportIemViewModel>(_routesService.GetRoutesAround()
                .Where(r => !DisplayFavorites || Favorites.Instance.IsFavorite(Line.TableID + "," + r.Internal_Route_ID))
                .Select(r => new RouteItemViewModel { Route = r }));
            FilterItems();
        }

        private void ShowNoPoints()
        {
            Items = new ObservableCollection<TransportIemViewModel>();
            FilterItems();
        }

        /// <summary>
        /// A filter set on the map narrows the list to the routes that hold it.
        /// </summary>
        private void BindFilterStopChanged(FilterEventArgs value)
        {
            SearchMap = value.Filter;
            FilterItems();
        }

        private void BindFilterChanged(FilterEventArgs value)
        {
            SearchString = value.Filter;
            FilterItems();
        }

        private void FilterItems()
        {
            FilteredItems = (Items ?? new ObservableCollection<TransportIemViewModel>()).Where(i => Query.Holds(i.Title, SearchString, SearchMap)).ToList();
        }
    }
}
