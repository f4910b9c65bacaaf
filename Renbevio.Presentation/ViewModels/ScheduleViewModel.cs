using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using AsyncAwaitBestPractices;
using Renbevio.Business.Services;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Renbevio.Presentation.ViewModels {
	/// <summary>
	/// Screen for browsing and filtering timetable items, with a favourites view and a text search.
	/// </summary>
	public class ScheduleViewModel : BaseViewModel, IMvxViewModel<ScheduleEventArgs> {

		/// <summary>
		/// Orders pattern items by the line they belong to, compared as text rather than as numbers.
		/// </summary>
		public class SemiNumericComparer : IComparer<Pattern_Flat_Item> {
			/// <summary>
			/// Both items must be non-null, since the line is read from each. A null line sorts
			/// before any non-null one.
			/// </summary>
			public int Compare(Pattern_Flat_Item s1, Pattern_Flat_Item s2) {
				Comparer<string> comparer = Comparer<string>.Default;
				// Comparer<string>.Default compares culture-aware text, so lines sort as numbers
				// only at a fixed width: "07" comes before "12", but "7" comes after it.
				return comparer.Compare(s1.Route_Info?.Line, s2.Route_Info?.Line);
			}
		}

		readonly IRoutesService _routesService;
		readonly IFavoriteService _favoriteService;

		ScheduleEventArgs _request;

		public ScheduleViewModel(IRoutesService routesService, IFavoriteService favoriteService) {
			_routesService = routesService;
			_favoriteService = favoriteService;
		}

		/// <summary>
		/// Opened on a timetable asked for: the list then shows it once it is in.
		/// </summary>
		public void Prepare(ScheduleEventArgs request) {
			_request = request;
		}

		/// <summary>
		/// While the view is shown, the list follows the search the rider types, the timetables the
		/// other screens ask for and the rider's return to the routes around. The first start lists
		/// the lines.
		/// </summary>
		public override void OnViewStarted(bool firstTime) {
			Observe(Observable.FromEventPattern<FilterEventArgs>(h => _favoriteService.FilterChanged += h, h => _favoriteService.FilterChanged -= h),
				e => OnFilterUpdated(e.Sender, e.EventArgs));
			Observe(Observable.FromEventPattern<ScheduleEventArgs>(h => _routesService.ScheduleRequested += h, h => _routesService.ScheduleRequested -= h),
				e => OnUserUpdated(e.Sender, e.EventArgs));
			Observe(Observable.FromEventPattern(h => _routesService.AroundRequested += h, h => _routesService.AroundRequested -= h),
				e => OnClose(e.Sender, EventArgs.Empty));

			if (firstTime)
				LoadItems();
		}

		/// <summary>
		/// One item per line running today, at its base pattern, ordered by line; each item then
		/// brings its own timetable of the day.
		/// </summary>
		async void LoadItems() {
			IsLoading = true;
			try {
				var patterns = await _routesService.GetFlattenRoutes() ?? new List<Pattern_Flat_Item>();
				AllItems = patterns.GroupBy(p => p.Route_Info.Internal_Route_ID)
					.Select(g => g.FirstOrDefault(p => p.Is_Base) ?? g.First())
					.OrderBy(p => p, new SemiNumericComparer())
					.Select(p => new ScheduleItemViewModel(p)).ToList();
				ShowAll();
				if (_request != null)
					OnUserUpdated(this, _request);
			}
			catch (Exception e) {
				await ShowAlert(e.Message);
			}
			finally {
				IsLoading = false;
			}
		}

		/// <summary>
		/// Full item list; FilteredItems is the subset currently shown.
		/// </summary>
		public List<ScheduleItemViewModel> AllItems { get => Get<List<ScheduleItemViewModel>>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public List<ScheduleItemViewModel> FilteredItems { get => Get<List<ScheduleItemViewModel>>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public bool DisplayFavorites { get => Get<bool>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { if (Set(value)) ShowAll(); } }
		public string SearchString { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { if (Set(value)) ShowAll(); } }
		public bool IsLoading { get => Get<bool>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }

		/// <summary>
		/// Set when the list shown changed, so the view scrolls back to its top; the view clears it.
		/// </summary>
		public bool ClearUp { get => Get<bool>(); set => Set(value); }

		/// <summary>
		/// Shows only the item, as when another screen asks for its timetable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowOneItem(ScheduleItemViewModel item) {
			FilteredItems = new List<ScheduleItemViewModel> { item };
			ClearUp = true;
		}

		/// <summary>
		/// Shows the items whose title holds the search text (an empty text is held by every one),
		/// only the rider's favourite lines while favourites are on display.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowAll() {
			FilteredItems = (AllItems ?? new List<ScheduleItemViewModel>())
				.Where(i => Query.Holds(i.Title, SearchString) && (!DisplayFavorites || Favorites.Instance.IsFavorite(Line.TableID + "," + i.Id))).ToList();
			ClearUp = true;
		}

		/// <summary>
		/// A search typed for the timetables, or for every screen, becomes the search text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnFilterUpdated(object sender, FilterEventArgs e) {
			if (e.Origin == FilterOrigin.Schedule || e.Origin == FilterOrigin.all)
				SearchString = e.Filter;
		}

		/// <summary>
		/// The timetable of a line at a stop, towards a headsign, was asked for: its item shows that
		/// stop and headsign, and is shown alone when the request goes to the timetables.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnUserUpdated(object sender, ScheduleEventArgs e) {
			var item = AllItems?.FirstOrDefault(i => i.Id == e.RouteId);
			if (item == null)
				return;
			item.SetCurrentStopId(e.StopId);
			item.Destination = e.Headsign;
			item.LoadStops();
			if (e.GotoSchedule)
				ShowOneItem(item);
		}

		/// <summary>
		/// The rider went back to the routes around: the one item shown gives way to the whole list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnClose(object sender, EventArgs e) {
			ShowAll();
		}
	}
}
