using System;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using Renbevio.Business.BP;
using Renbevio.Business.Services;
using Renbevio.Common;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// The map home: the tickers, the rows around the map centre, and the screens it opens.
    /// </summary>
    public partial class HomeViewModel
    {
        readonly IUserService _userService;
        readonly IRoutesService _routesService;
        readonly IMapService _mapService;

        bool _showFavorite;
        string _lastQuery;
        LocationsResult _savedLocations;
        TransportersResult _savedTransporters;

        public HomeViewModel(IUserService userService, IRoutesService routesService, IMapService mapService)
        {
            _userService = userService;
            _routesService = routesService;
            _mapService = mapService;
            Items = new ObservableCollection<TransportIemViewModel>();

            ShowInitialViewModelsCommand = new MvxAsyncCommand(ShowInitialViewModels);
            ShowScheduleViewModelCommand = new MvxAsyncCommand(ShowScheduleViewModel);
            // A route's details, asked from any list of the routes around, open its timetable.
            _routesService.ScheduleRequested += (sender, e) => { if (e.GotoSchedule) ShowScheduleViewModelCommand.Execute(null); };
        }

        /// <summary>
        /// In favourite mode the search keeps the favourite rows in FilteredItems.
        /// </summary>
        public bool DisplayFavorites { set { _showFavorite = value; ApplyFilter(_lastQuery); } }

        /// <summary>
        /// The first start brings the tickers and the rows around; each later start, and each move
        /// of the map, brings the rows around its centre, which may have moved meanwhile.
        /// </summary>
        public override void OnViewStarted(bool firstTime)
        {
            Observe(Observable.FromEventPattern(h => _mapService.MapMoved += h, h => _mapService.MapMoved -= h), e => SearchAround());

            if (firstTime)
            {
                Start();
            }
            else
            {
                SearchAround();
            }
        }

        async void Start()
        {
            await _userService.StartLocation();
            Reactions.UserClientState.Async.Publish(this, new BoolEventArgs(true));
            SearchAround();
        }

        void SearchAround()
        {
            _savedLocations = null;
            ApplyFilter(_lastQuery);
        }

        /// <summary>
        /// The screens under the map: the routes around and the favourites.
        /// </summary>
        async Task ShowInitialViewModels()
        {
            await NavigationService.Navigate<AroundViewModel>();
            await NavigationService.Navigate<FavV2ViewModel>();
        }

        /// <summary>
        /// The timetable of the stop and line last chosen: the schedule screen opens on it.
        /// </summary>
        Task ShowScheduleViewModel()
        {
            var chosen = _routesService.GetStopAndSign();
            return NavigationService.Navigate<ScheduleViewModel, ScheduleEventArgs>(new ScheduleEventArgs(chosen.Item1, chosen.Item3, chosen.Item2, true));
        }
    }
}
