using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Renbevio.Common;
using MvvmCross;
using MvvmCross.ViewModels;
using System.Reactive.Disposables;
using AsyncAwaitBestPractices.MVVM;
using Renbevio.Business.Services;
using Renbevio.Presentation.ViewModels;

namespace Renbevio.Presentation.Framework {
	/// <summary>
	/// Base for all screens: view start/stop hooks, command registration, observed streams and
	/// cleanup through IDisposable.
	/// </summary>
	public class BaseViewModel : MvxNavigationViewModel, IDisposable {
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();
		readonly CompositeDisposable _observed = new CompositeDisposable();
		bool _started;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void OnViewStarted(bool firstTime) { }

		/// <summary>
		/// Ends what Observe subscribed while the view was shown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void OnViewStopped() { _observed.Clear(); }

		public override void ViewAppeared() {
			base.ViewAppeared();
			OnViewStarted(!_started);
			_started = true;
		}

		public override void ViewDisappeared() {
			base.ViewDisappeared();
			OnViewStopped();
		}

		/// <summary>
		/// The command is asked again whether it can run each time the named property changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterCommand<T>(AsyncCommand<T> command, string propertyName) {
			PropertyChanged += (sender, e) => {
				if (e.PropertyName == propertyName) command.RaiseCanExecuteChanged();
			};
		}

		/// <summary>
		/// Subscribes onNext to the stream for this view model, until the view stops or the model
		/// is disposed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void Observe<T>(IObservable<T> observable, Action<T> onNext) { _observed.Add(observable.Subscribe(onNext)); }

		/// <summary>
		/// The value stored for the calling property, or its type's default.
		/// </summary>
		protected T Get<T>([CallerMemberName] string propertyName = null) {
			return _values.TryGetValue(propertyName, out var value) ? (T)value : default(T);
		}

		/// <summary>
		/// Stores the value of the calling property; only a change is stored and notified.
		/// </summary>
		protected bool Set<T>(T value, [CallerMemberName] string propertyName = null) {
			if (_values.TryGetValue(propertyName, out var old) && Equals(old, value)) return false;
			_values[propertyName] = value;
			RaisePropertyChanged(propertyName);
			return true;
		}

		/// <summary>
		/// Ends the subscription when the view stops or the model is disposed, as Observe does.
		/// </summary>
		protected void AddLifetimeSubscription(IDisposable subscription) { _observed.Add(subscription); }

		/// <summary>
		/// Tells the views of a change they may redraw for.
		/// </summary>
		public event EventHandler<EventArgs> Published;

		protected void Publish(EventArgs e) { InvokeOnMainThread(() => Published?.Invoke(this, e)); }

		/// <summary>
		/// Shows the message in the platform's message box, when it has one.
		/// </summary>
		protected Task ShowAlert(string message) {
			return Mvx.IoCProvider.TryResolve(out IMessageService messages) ? messages.Show(string.Empty, message) : Task.CompletedTask;
		}

		/// <summary>
		/// Whether a query of the screen runs; the screens start no other one meanwhile.
		/// </summary>
		public bool IsQueryRunning { get => Get<bool>(); set => Set(value); }

		/// <summary>
		/// The cancellation of the running query, null when none runs.
		/// </summary>
		protected CancellationTokenSource cts;

		/// <summary>
		/// Cancels the running query, if any, and gives the cancellation of the next one.
		/// </summary>
		protected CancellationTokenSource NewCancellation() {
			cts?.Cancel();
			return cts = new CancellationTokenSource();
		}

		/// <summary>
		/// The rows around that the queries bring and search.
		/// </summary>
		protected Cache Cache => Cache.Current;

		/// <summary>
		/// The rows of a list screen; AddItem appends one.
		/// </summary>
		public ObservableCollection<TransportIemViewModel> Items { get => Get<ObservableCollection<TransportIemViewModel>>(); set => Set(value); }

		/// <summary>
		/// The rows of Items that the last filter kept.
		/// </summary>
		public List<TransportIemViewModel> FilteredItems { get => Get<List<TransportIemViewModel>>(); set => Set(value); }

		protected void AddItem(TransportIemViewModel item) { Items.Add(item); }

		/// <summary>
		/// Favourite mode's filter: FilteredItems keeps the rows of the rider's favourites whose
		/// title holds the query and the map text (an empty text is held by every row).
		/// </summary>
		protected void Filter(string query, string map = null) {
			FilteredItems = (Items ?? new ObservableCollection<TransportIemViewModel>())
				.Where(i => Favorites.Instance.IsFavorite(i.TableID + "," + i.Id) && Query.Holds(i.Title, query, map)).ToList();
		}

		/// <summary>
		/// Brings the rider's favourites from the device, so that rows know whether they are ones.
		/// </summary>
		protected Task SearchFavorites() { return Favorites.Instance.Load(); }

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
		protected virtual void Dispose(bool disposing) { if (disposing) _observed.Dispose(); }
	}
}
