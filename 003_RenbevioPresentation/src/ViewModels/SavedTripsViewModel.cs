using Renbevio.Presentation.Framework;
using Renbevio.Business.Mvvm;
using Renbevio.Client.Google.GData.Location.Attributes;
using Renbevio.Client.User;
using Renbevio.Constants;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.ObjectModel;
using Attribute = Renbevio.Client.Google.GData.Location.Attributes.Attribute;

namespace Renbevio.Presentation.ViewModels
{
    public class SavedTripsViewModel : BaseViewModel
    {
        public ObservableCollection<SavedTripItemViewModel> Items { get => Get<ObservableCollection<SavedTripItemViewModel>>(); set => Set(value); }

        void Initialize()
        {
            var mainview = Mvx.IoCProvider.Resolve<MainViewModel>();
            if (mainview == null) return;
            if (App.Current.LoginUser == null) return;
            // History is fetched only for a user of this login type; any other user object is
            // ignored.
            if (App.Current.LoginUser is Client.User.Public_User_Login_Return l)
            {
                PTService.Current.GetTripHistory(l.iuid, d =>
                {
                    var n = new ObservableCollection<SavedTripItemViewModel>();
                    // A null reply leaves Items unchanged.
                    if (d == null) return;
                    foreach (var h in d.history)
                    {
                        var lst = new System.Collections.Generic.List<Attribute>();
                        // Reads two address and coordinate pairs, so each location array must hold
                        // at least four entries: start at 0 and 1, destination at 2 and 3.
                        for (int i = 0; i < 4; i = i + 2)
                        {
                            lst.Add(new Attribute(h.location[i], h.location[i + 1]));
                        }
                        var ni = new SavedTripItemViewModel
                        {
                            Date = h.tripdate,
                            Start = new Attribute(lst[0].address, lst[0].latitude, lst[0].longitude),
                            Destination = new Attribute(lst[1].address, lst[1].latitude, lst[1].longitude),
                        };
                        ni.ToDetails = new MvxCommand(() =>
                        {
                            // Opening a saved trip sends its date and both ends back to the main
                            // view as a public transit search.
                            mainview.OnUpdate(ni.Date, this, ni.Start, ni.Destination, tripreader.TransitType.PublicTransit);
                        });
                        ni.PropertyChanged += OnItemChanged;
                        n.Add(ni);
                    }
                    Items = n;
                });
            }
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
        }
    }
}
