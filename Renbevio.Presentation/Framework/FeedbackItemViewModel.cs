/*
 * Keeps one feedback category's display fields in the value store inherited from BaseViewModel,
 * where a setter stores and notifies only a changed value; ChangeDetails flips ShowDetails to
 * expand or collapse the category's report items.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Disposables;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.ViewModels;

namespace Renbevio.Presentation.Framework {
	/// <summary>
	/// Base for one rider feedback category: image, id, name, description, and the report items
	/// that expand under it.
	/// </summary>
	public abstract class FeedbackItemViewModel : BaseViewModel {

		/// <summary>
		/// Each property stores its value under its own name through CallerMemberName, so an unset
		/// one reads as null, 0 or false.
		/// </summary>
		public string ImageUrl { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public int Id { get => Get<int>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public string Name { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		public string Description { get => Get<string>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		/// <summary>
		/// This Items hides the inherited Items and holds the report items that expand under the
		/// category.
		/// </summary>
		public List<ReportItemViewModel> Items { get => Get<List<ReportItemViewModel>>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }
		/// <summary>
		/// Whether the category's report items are expanded.
		/// </summary>
		public bool ShowDetails { get => Get<bool>(); [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set => Set(value); }

		/// <summary>
		/// Stores the opposite of the current ShowDetails, so false becomes true and
		/// PropertyChanged is raised once for ShowDetails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChangeDetails() { ShowDetails = !ShowDetails; }
	}
}
