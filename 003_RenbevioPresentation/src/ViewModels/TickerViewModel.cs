using System.Reactive.Linq;
using AsyncAwaitBestPractices;
using Renbevio.Client;
using Renbevio.Client.Network;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using System.Reactive.Disposables;

namespace Renbevio.Presentation.ViewModels {
	/// <summary>
	/// A single news item, with its identifier, text, address and a colour given as a hex string.
	/// </summary>
	public class TickerViewModel : BaseViewModel {

		public string Id { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string Description { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		public string Adress { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
		/// <summary>
		/// Colour as a hex string, kept as text here rather than as a parsed colour value.
		/// </summary>
		public string HexaColor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetFav() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PostTicker() { }
	}
}
