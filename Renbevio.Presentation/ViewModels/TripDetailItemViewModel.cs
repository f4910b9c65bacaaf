using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using TripPlanner;
using System.Drawing;

namespace Renbevio.Presentation.ViewModels {
	/// <summary>
	/// One leg of a planned journey: its hour, transit name and type, colour, and the walking steps
	/// that can be expanded under it.
	/// </summary>
	public class TripDetailItemViewModel : BaseViewModel {
		/// <summary>
		/// Row height of a leg, and what each shown step adds to it.
		/// </summary>
		const float LegHight = 60, StepHight = 30;

		/// <summary>
		/// A walk shows its length and where it goes; a ride its line, headsign and the stops it
		/// rides between.
		/// </summary>
		public TripDetailItemViewModel(Legs leg) {
			var walk = leg.mode == nameof(TraverseMode.WALK);
			Leg = leg;
			Hour = leg.startTime.ToString("HH:mm");
			TransitName = walk ? "Walk" : leg.routeShortName;
			TransitType = walk ? TransportType.man_trip_planner : leg.mode == nameof(TraverseMode.BUS) ? TransportType.bus_trip_planner : TransportType.subway_trip_planner;
			StepInfos = walk ? $"Walk {Math.Round(leg.distance)} m to {leg.to.name}" : $"{leg.routeShortName} {leg.headsign}: {leg.from.name} - {leg.to.name}";
			Line = walk ? TripDetailStep.line_teen : TripDetailStep.line_tick;
			Color = leg.routeColor is string hex ? ColorTranslator.FromHtml("#" + hex) : Color.Gray;
			Steps = (leg.steps ?? new List<Steps>()).Select(s => new WalkStepItem(s)).ToList();
			RowHight = LegHight;
		}

		/// <summary>
		/// Walking steps of this leg. Each step is its own view model, so each can expand on its
		/// own.
		/// </summary>
		public List<WalkStepItem> Steps { get => Get<List<WalkStepItem>>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public TripPlanner.Legs Leg { get => Get<TripPlanner.Legs>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public string Hour { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public string StepInfos { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public string TransitName { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public TransportType TransitType { get => Get<TransportType>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public TripDetailStep Line { get => Get<TripDetailStep>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public Color Color { get => Get<Color>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		/// <summary>
		/// Whether the step list is expanded. RowHight is the matching row height for the view.
		/// </summary>
		public bool ShowDetails { get => Get<bool>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public float RowHight { get => Get<float>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }

		/// <summary>
		/// Opens or closes the step list; a leg without steps stays closed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChangeDetails() {
			ShowDetails = !ShowDetails && Steps.Count > 0;
			RowHight = ShowDetails ? LegHight + StepHight * Steps.Count : LegHight;
		}

		/// <summary>
		/// One walking step inside a leg, holding its own TripDetailStep line.
		/// </summary>
		public class WalkStepItem : BaseViewModel {
			/// <summary>
			/// The turn, the street and how far it goes on it, e.g. "left on Quay Street, 120 m".
			/// </summary>
			public WalkStepItem(Steps step) {
				StepInfos = $"{((relativeDirection)step.relativeDirection).ToString().Replace('_', ' ').ToLowerInvariant()} on {step.streetName}, {Math.Round(step.distance)} m";
				Line = TripDetailStep.mid1;
			}

			public string StepInfos { get => Get<string>(); set => Set(value); }
			public TripDetailStep Line { get => Get<TripDetailStep>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }

			/// <summary>
			/// A step shown open draws its line as the second image of its pair.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ChangeShowWalk() { Line = Line == TripDetailStep.mid1 ? TripDetailStep.mid2 : TripDetailStep.mid1; }
		}
	}
}
