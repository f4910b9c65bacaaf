using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Resources;
using Renbevio.Business;
using Renbevio.Client;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.Commands;

namespace Renbevio.Presentation.ViewModels
{
    public abstract class TransportIemViewModel : BaseViewModel
    {
        public int Id { set; get; }
        public int AgencyId { set; get; }
        public bool ShowDetails { set; get; }
        public ItemType ItemType { set; get; }
    }

    public class AroundViewModel : BaseViewModel
    {
        public string QueryString { set; private get; }

        public List<TransportIemViewModel> FilteredItems { set; get; }

        public string SearchString { set; get; }

        public string SearchMap { set; get; }

        public bool DisplayFavorites { set; get; }

        public List<TransportIemViewModel> Items { set; get; }

        public override void OnViewStarted(bool firstTime)
        {
            // Subscriptions run on every view start, each added to _cleaner so it can be disposed;
            // a null stream is skipped.
            LocationSearchOn = FAppInstance.GetBusStops;

            if (FAppInstance.LocationSearchOnChanged != null)
            {
                FAppInstance.LocationSearchOnChanged
                    .ObserveOn(FScheduler)
                    .SubscribeOn(FScheduler)
                    .Subscribe(BindLocationSearchOnChanged)
                    .AddTo(_cleaner);
            }

            if (FAppInstance.FilterStopChanged != null)
            {
                FAppInstance.FilterStopChanged
                    .ObserveOn(FScheduler)
                    .SubscribeOn(FScheduler)
                    .Subscribe(BindFilterStopChanged)
                    .AddTo(_cleaner);
            }

            if (FAppInstance.FilterDetailChanged != null)
            {
                FAppInstance.FilterDetailChanged
                    .ObserveOn(FScheduler)
                    .SubscribeOn(FScheduler)
                    .Subscribe(BindFilterDetailChanged)
                    .AddTo(_cleaner);
            }

            if (FAppInstance.FilterChanged != null)
            {
                FAppInstance.FilterChanged
                    .ObserveOn(FScheduler)
                    .SubscribeOn(FScheduler)
                    .Subscribe(BindFilterChanged)
                    .AddTo(_cleaner);
            }

            if (firstTime)
            {
                // InitialLoad is async void and is not awaited, so the drawer setting below is
                // read before data loading finishes.
                InitialLoad();

                // When an initial map is set, the drawer flag is neither read nor cleared.
                if (FAppInstance.InitialMap != null) return;

                FOpenDrawerAtStart = FSettingsService.SettingsData.OpenDrawerAtStart;
                // The flag is cleared in settings once read, so the drawer opens at start only on
                // the next first start.
                if (FOpenDrawerAtStart)
                    FSettingsService.SettingsData.OpenDrawerAtStart = false;
            }
        }

        private async void InitialLoad()
        {
            var isDataFound = (await FDataService.GetbaseData(FSettingsService.SettingsData.IgnoreCache, false)).Success();

            // Stops are searched from the current location only when base data load succeeded.
            if (isDataFound) ExecBusStops(FAppInstance.CurrentLocation.Coordinate, true);
        }

        private bool FOpenDrawerAtStart;

        private void BindLocationSearchOnChanged(bool value)
        {
            if (SeekAsmarkAsNew())
                ExecSearch();
            else
                ShowNoPoints();
        }

        private void BindFilterStopChanged(FilterEventArgs value)
        {
            // Removes the first map annotation; this throws if the map has none.
            FMap.Annotations.RemoveAt(0);
        }

        private void BindFilterDetailChanged(FilterEventArgs value)
        {
            // Annotation removal only for a V1 filter, but the nearby cache is cleared in every
            // case so it is rebuilt under the new filter.
            if (FAppInstance.LastFilter.IsV1())
                FMap.Annotations.RemoveAt(0);
            FNearby = null;
        }

        private void BindFilterChanged(FilterEventArgs value)
        {
            if (FAppInstance.LastFilter.IsV1())
                FMap.Annotations.RemoveAt(0);
            FNearby = null;
        }
    }
}
