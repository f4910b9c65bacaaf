using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Disposables;
using Renbevio.Client.Network;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.AppServices;
using Renbevio.Presentation.ViewModels;

namespace Renbevio.Presentation.Framework {
	/// <summary>
	/// Base for one rider feedback category: image, id, name, description, and the report items
	/// that expand under it.
	/// </summary>
	public abstract class FeedbackItemViewModel : BaseViewModel {

		public string ImageUrl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public int Id { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string Description { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public List<ReportItemViewModel> Items { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		/// <summary>
		/// Whether the category's report items are expanded.
		/// </summary>
		public bool ShowDetails { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChangeDetails() { }
	}
}
