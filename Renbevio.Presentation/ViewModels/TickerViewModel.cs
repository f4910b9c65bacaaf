/*
 * Holds the bound text of one shown entry in the base view model's per-property store, so that the
 * views redraw only when a value really changes. Setting a property to the value it already holds
 * raises no change notice, while a new value notifies every bound view.
 */
using System.Reactive.Linq;
using AsyncAwaitBestPractices;
using Renbevio.Client;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using System.Reactive.Disposables;

namespace Renbevio.Presentation.ViewModels {
	public class TickerViewModel : BaseViewModel {

		/// <summary>
		/// Each setter goes through Set, so an equal value, null included, changes nothing and
		/// raises no notice.
		/// </summary>
		public string Id { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public string Description { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public string Adress { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		/// <summary>
		/// Kept as the text given; nothing here parses or checks it as a colour.
		/// </summary>
		public string HexaColor { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetFav() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PostTicker() { }
	}
}
