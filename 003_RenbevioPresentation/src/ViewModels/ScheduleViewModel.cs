using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using AsyncAwaitBestPractices;
using Renbevio.Client.Mapper;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Renbevio.Presentation.ViewModels {
	/// <summary>
	/// Screen for browsing and filtering timetable items, with a favourites view and a text search.
	/// </summary>
	public class ScheduleViewModel : BaseViewModel {

		/// <summary>
		/// Orders pattern items by OriginTime, compared as text rather than as parsed times.
		/// </summary>
		public class SemiNumericComparer : IComparer<Pattern_Flat_Item> {
			/// <summary>
			/// Both items must be non-null, since OriginTime is read from each. A null OriginTime
			/// sorts before any non-null one.
			/// </summary>
			public int Compare(Pattern_Flat_Item s1, Pattern_Flat_Item s2) {
				Comparer<string> comparer = Comparer<string>.Default;
				// Comparer<string>.Default compares culture-aware text, so times sort correctly
				// only at a fixed width: "09:05" comes before "10:00", but "9:05" comes after it.
				return comparer.Compare(s1.OriginTime, s2.OriginTime);
			}
		}

		/// <summary>
		/// Full item list; FilteredItems is the subset currently shown.
		/// </summary>
		public List<ScheduleItemViewModel> AllItems { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public List<ScheduleItemViewModel> FilteredItems { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public bool DisplayFavorites { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string SearchString { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public bool IsLoading { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowOneItem(ScheduleItemViewModel item) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowAll() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnFilterUpdated(object sender, FilterEventArgs e) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnUserUpdated(object sender, ScheduleEventArgs e) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnClose(object sender, EventArgs e) { }
	}
}
