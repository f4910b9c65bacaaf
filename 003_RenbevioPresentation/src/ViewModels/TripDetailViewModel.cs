using System.Collections.Generic;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Renbevio.Presentation.Framework;
using TripPlanner;

namespace Renbevio.Presentation.ViewModels {
	/// <summary>
	/// Shows the legs of one itinerary and can save it. It inherits the ticker page behaviour from
	/// PageTickerViewModel.
	/// </summary>
	public class TripDetailViewModel : PageTickerViewModel {
		public List<TripDetailItemViewModel> Items { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public Itineraries Itinerary { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// jsonObj carries the itinerary as JSON. fromSave marks that it was opened from a saved
		/// journey rather than a fresh search.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Init(string jsonObj, bool fromSave = false) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Save() { }
	}
}
