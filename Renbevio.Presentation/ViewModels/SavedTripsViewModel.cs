using Renbevio.Presentation.Framework;
using Renbevio.Business.Services;
using Renbevio.Client.User;
using Renbevio.Constants;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// Lists the trips the planner service has stored. Initialize awaits CheckTable, then
    /// GetSavedTrips, and builds one item per trip in a local collection that replaces Items only
    /// at the end. This way bindings see a single change rather than one per add. Each item gets a
    /// command that opens the trip detail with the trip's key and fromSave set, and its TripDeleted
    /// event removes it from Items.
    /// </summary>
    public class SavedTripsViewModel : BaseViewModel
    {
        readonly IPlannerService _plannerService;

        public SavedTripsViewModel(IPlannerService plannerService)
        {
            _plannerService = plannerService;
        }

        public ObservableCollection<SavedTripItemViewModel> Items { get => Get<ObservableCollection<SavedTripItemViewModel>>(); set => Set(value); }

        public override async Task Initialize()
        {
            // Awaited first, so the trips are read only after it completes.
            await _plannerService.CheckTable();
            var items = new ObservableCollection<SavedTripItemViewModel>();
            foreach (var trip in await _plannerService.GetSavedTrips())
            {
                var item = new SavedTripItemViewModel(trip, _plannerService);
                // Since C# 5, the foreach variable is fresh on each pass, so every command opens
                // its own trip rather than the last one.
                item.ToDetails = new MvxCommand(() =>
                {
                    // Opening a saved trip shows it in the trip detail as it was saved.
                    NavigationService.Navigate<TripDetailViewModel, TripDetailParameter>(new TripDetailParameter { jsonObj = trip.Key, fromSave = true });
                });
                item.TripDeleted += OnItemChanged;
                items.Add(item);
            }
            Items = items;
        }

        /// <summary>
        /// A trip deleted leaves the list.
        /// </summary>
        private void OnItemChanged(object sender, EventArgs e)
        {
            // The sender must be the deleted item; a sender of another type makes the cast throw.
            Items.Remove((SavedTripItemViewModel)sender);
        }
    }
}
