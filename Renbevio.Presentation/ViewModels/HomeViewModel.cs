/*
 * Runs the home screen's search each time Filter is set. With favourites shown it hands the query
 * to the base filter. Otherwise the first query sends a locations query and a transporters query
 * side by side and keeps both results in _savedLocations and _savedTransporters. Later queries
 * filter those saved results through Clone(query) without a new request. IsQueryRunning drops any
 * query that arrives while one is running. Rows are added to Items on the UI thread: locations
 * first, then stops that have a description, then lines.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;

using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive.Disposables;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Renbevio.Common;
using Renbevio.Business;
using Renbevio.Client;
using Renbevio.Client.User;
using System.Reactive.Threading.Tasks;

namespace Renbevio.Presentation.ViewModels
{
    public partial class HomeViewModel : PageTickerViewModel
    {

        public IMvxAsyncCommand ShowInitialViewModelsCommand { get; private set; }
        public IMvxAsyncCommand ShowScheduleViewModelCommand { get; private set; }




        /// <summary>
        /// A write-only setter: each assignment runs a search, not a stored value.
        /// </summary>
        public string Filter { set =>  ApplyFilter(value); }

        void ApplyFilter(string query)
        {
            if (_showFavorite) { base.Filter(query); }
            else
            {
                // A query that arrives while one is running is ignored and is not kept for later.
                if (IsQueryRunning) { return; }

                _lastQuery = query;

                // Items is cleared in place, so the bound collection stays the same object.
                this.Items.Clear();

                IsQueryRunning = true;
                var cancellation = NewCancellation();

                // Only the first query goes to the server. After _savedLocations is set, every
                // later query filters the saved results.
                if (_savedLocations == null)
                {
                    var result = Task.Run(async () => await Cache.RunAsync(new AroundLocationsQuery(_lastQuery, QueryRequests.DEFAULT_DISTANCE)), cancellation.Token);

                    // This transporters query takes no map argument, unlike the one on the
                    // favourites screen.
                    var result2 = Task.Run(async () => await Cache.RunAsync(new AroundTransportersQuery(_lastQuery, QueryRequests.DEFAULT_DISTANCE)), cancellation.Token);

                    // Both queries must succeed; if either one fails or is cancelled, the
                    // continuation leaves the list empty and clears IsQueryRunning.
                    var results = Task.WhenAll(result, result2);
                    
                    // FromCurrentSynchronizationContext captures the context of the thread that
                    // calls ApplyFilter, so Items is changed on that thread. It throws if that
                    // thread has no synchronization context.
                    results.ContinueWith(task =>
                    {
                        // A fault or cancellation in either query lands here, and nothing is
                        // saved.
                        if (task.Status != TaskStatus.RanToCompletion)
                        {
                            // Error occurred.

                            Debug.WriteLine("ERROR ON results");
                            IsQueryRunning = false;
                            return;
                        }

                        var locationsresults = result.Result;
                        var transportersresults = result2.Result;

                        // The results are saved even when they are not shown below, so later
                        // queries filter them instead of asking the server.
                        _savedLocations = (LocationsResult)locationsresults;
                        _savedTransporters = (TransportersResult)transportersresults;

                        // If IsQueryRunning was cleared while the queries ran, the results stay
                        // saved but are not added to the list.
                        if (IsQueryRunning)
                        {
                            if (_savedLocations.AddLocations != null)
                            {
                                foreach (Location lc in _savedLocations.AddLocations)
                                {
                                    this.Items.Add(new GeneralItemViewModel(lc, false));
                                }

                            }

                            if (_savedTransporters.AddStops != null)
                            {
                                foreach (Stop ls in _savedTransporters.AddStops)
                                {
                                    // Stops without a description are left out of the list.
                                    if (ls.Description != null)
                                    {
                                        this.Items.Add(new StopItemViewModel(ls, false));
                                    }
                                }
                            }

                            if (_savedTransporters.AddLines != null)
                            {
                                foreach (Line l in _savedTransporters.AddLines)
                                {
                                    this.Items.Add(new LineItemViewModel(l, false));
                                }
                            }

                            IsQueryRunning = false;
                        }
                        else
                        {
                            Debug.WriteLine("TASK CANCELLED");
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext()); // synchronize in UI Thread 

                    // The cancellation field is cleared as soon as the continuation is scheduled,
                    // before it runs.
                    cts = null;

                }
                else
                {
                    // IsQueryRunning was set at the start of this call, and this branch adds its
                    // rows at once.
                    if (IsQueryRunning)
                    {
                        // Each clone filters all the rows the first query found, so a wider query
                        // brings back the items a narrower one dropped.
                        _savedLocations = (LocationsResult)_savedLocations.Clone(query);
                        // The filtered copies replace the saved results, so the next query filters
                        // these copies.
                        _savedTransporters = (TransportersResult)_savedTransporters.Clone(query);

                        var locationsresults = _savedLocations;
                        var transportersresults = _savedTransporters;

                        if (locationsresults.AddLocations != null)
                        {
                            foreach (Location lc in locationsresults.AddLocations)
                            {
                                this.Items.Add(new GeneralItemViewModel(lc, false));
                            }

                        }

                        if (transportersresults.AddStops != null)
                        {
                            foreach (Stop ls in transportersresults.AddStops)
                            {
                                // As with the server results, stops without a description are
                                // skipped.
                                if (ls.Description != null)
                                {
                                    this.Items.Add(new StopItemViewModel(ls, false));
                                }
                            }
                        }

                        if (transportersresults.AddLines != null)
                        {
                            foreach (Line l in transportersresults.AddLines)
                            {
                                this.Items.Add(new LineItemViewModel(l, false));
                            }
                        }

                        // No task is awaited in this branch, so the busy flag is cleared before
                        // ApplyFilter returns.
                        IsQueryRunning = false;
                    }
                    else
                    {
                        Debug.WriteLine("TASK CANCELLED");
                    }
                }
            }
        }
    }
}
