/*
 * Adds a hook that subclasses override to act on their view being destroyed, after the framework's
 * own teardown call.
 */
using AsyncAwaitBestPractices;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Presentation.ViewModels;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.Framework {
	public abstract class PageViewModel : BaseViewModel {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void OnViewUnloaded() { }

		public override void ViewDestroy(bool viewFinishing = true) {
			// Runs before the hook, whatever viewFinishing is.
			base.ViewDestroy(viewFinishing);
			OnViewUnloaded();
		}
	}
}
