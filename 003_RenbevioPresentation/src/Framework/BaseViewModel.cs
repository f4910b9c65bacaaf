using System;
using Renbevio.Common;
using MvvmCross.ViewModels;
using System.Reactive.Disposables;
using AsyncAwaitBestPractices.MVVM;

namespace Renbevio.Presentation.Framework {
	/// <summary>
	/// Base for all screens: view start/stop hooks, command registration, observed streams and
	/// cleanup through IDisposable.
	/// </summary>
	public class BaseViewModel : MvxNavigationViewModel, IDisposable {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void OnViewStarted(bool firstTime) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void OnViewStopped() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterCommand<T>(AsyncCommand<T> command, string propertyName) { }

		/// <summary>
		/// Subscribes onNext to the stream for this view model.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void Observe<T>(IObservable<T> observable, Action<T> onNext) { }

		/// <summary>
		/// Standard dispose pattern: overrides put their cleanup in Dispose(bool), not here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose() {
			Dispose(true);
			// The cleanup has already run through Dispose(true), so the finalizer is skipped and
			// cleanup does not run a second time.
			GC.SuppressFinalize(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void Dispose(bool disposing) { }
	}
}
