using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Presentation.Framework;
using Renbevio.Sqlite;
using TripPlanner;

namespace Renbevio.Presentation.ViewModels {
	/// <summary>
	/// Shows the legs of one itinerary and can save it. It inherits the ticker page behaviour from
	/// PageTickerViewModel.
	/// </summary>
	public class TripDetailViewModel : PageTickerViewModel, IMvxViewModel<TripDetailParameter> {
		readonly IPlannerService _plannerService;
		readonly IMapService _mapService;
		TripDetailParameter _trip;
		List<Position> _path;

		public TripDetailViewModel(IPlannerService plannerService, IMapService mapService) {
			_plannerService = plannerService;
			_mapService = mapService;
		}

		public List<TripDetailItemViewModel> Items { get => Get<List<TripDetailItemViewModel>>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public Itineraries Itinerary { get => Get<Itineraries>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }

		/// <summary>
		/// Where the trip starts and ends.
		/// </summary>
		public string Title { get => Get<string>(); set => Set(value); }

		public bool FromSave { get => Get<bool>(); set => Set(value); }

		public void Prepare(TripDetailParameter parameter) { _trip = parameter; }

		public override Task Initialize() { return Init(_trip.jsonObj, _trip.fromSave); }

		/// <summary>
		/// jsonObj carries the itinerary as JSON. fromSave marks that it was opened from a saved
		/// journey rather than a fresh search. Each leg becomes a row, and the map shows the path
		/// of every leg.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public async Task Init(string jsonObj, bool fromSave = false) {
			FromSave = fromSave;
			Itinerary = JsonConvert.DeserializeObject<Itineraries>(jsonObj);
			Items = Itinerary.legs.Select(l => new TripDetailItemViewModel(l)).ToList();
			Title = Itinerary.legs.First().from.name + " - " + Itinerary.legs.Last().to.name;
			var path = new List<Position>();
			foreach (var leg in Itinerary.legs) {
				path.AddRange(await _plannerService.DecodePolylinePoints(leg.legGeometry.points));
			}
			_path = path;
		}

		/// <summary>
		/// The path is drawn once the screen has given the map service its own map.
		/// </summary>
		public override void ViewAppearing() {
			base.ViewAppearing();
			_mapService.SetPath(_path, null, Itinerary.legs);
		}

		/// <summary>
		/// Keeps the trip on the device, with the day and hour it was saved; a trip opened from
		/// the saved ones is there already.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public async Task Save() {
			if (FromSave) return;
			await _plannerService.CheckTable();
			var now = DateTime.Now;
			await _plannerService.SaveTrip(new SavedTrip {
				Key = JsonConvert.SerializeObject(Itinerary),
				DateSaved = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
				HourSaved = now.ToString("HH:mm", CultureInfo.InvariantCulture)
			});
			FromSave = true;
		}
	}
}
