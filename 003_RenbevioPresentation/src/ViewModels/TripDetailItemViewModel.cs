using System.Collections.Generic;
using System.Net.Http;
using Renbevio.Common;
using Renbevio.Presentation.AppServices;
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
		/// Walking steps of this leg. Each step is its own view model, so each can expand on its
		/// own.
		/// </summary>
		public List<WalkStepItem> Steps { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public TripPlanner.Legs Leg { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string Hour { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string StepInfos { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string TransitName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public TransportType TransitType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public TripDetailStep Line { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public Color Color { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		/// <summary>
		/// Whether the step list is expanded. RowHight is the matching row height for the view.
		/// </summary>
		public bool ShowDetails { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public float RowHight { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChangeDetails() { }

		/// <summary>
		/// One walking step inside a leg, holding its own TripDetailStep line.
		/// </summary>
		public class WalkStepItem : BaseViewModel {
			public TripDetailStep Line { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void ChangeShowWalk() { }
		}
	}
}
