namespace Renbevio.IOS.Controls
{
	   using System;
	   using System.Collections.Generic;
	   using System.Collections.ObjectModel;
	   using System.Windows.Input;

	   using Foundation;
	   using MvvmCross.Platforms.Ios.Binding.Views;
	   using UIKit;

	   public partial class BaseTableViewSource : MvxTableViewSource
	   {
		  /// <summary>
		  /// Private marker type; its single Instance is the object handed to the null-source cell
		  /// registration, so it can never collide with a real item type.
		  /// </summary>
		  private class DefaultNullSourceItem
		  {
			 public static readonly DefaultNullSourceItem Instance = new DefaultNullSourceItem();

			 private DefaultNullSourceItem()
			 {
			 }
		  }

		  /// <summary>
		  /// Private marker type for the empty-source cell; like the null marker, only its single
		  /// Instance exists.
		  /// </summary>
		  private class DefaultEmptySourceItem
		  {
			 public static readonly DefaultEmptySourceItem Instance = new DefaultEmptySourceItem();

			 private DefaultEmptySourceItem()
			 {
			 }
		  }

		  /// <summary>
		  /// Keyed by item type, so registering two cells for the same TItem throws on Add.
		  /// </summary>
		  private class CellRegistrationCollection : KeyedCollection<Type, CellRegistration>
		  {
			 public CellRegistrationCollection()
			 {
			 }

			 protected override Type GetKeyForItem(CellRegistration item) => item.ViewModelType;
		  }

		  private object _nullSourceItem;

		  private object _emptySourceItem;

		  private CellRegistration _nullCellRegistration;

		  private CellRegistration _emptyCellRegistration;

		  private bool _isConnected;

		  ///// <summary>
		  ///// Nullable Null Source Item - Replaces Null Items So that It Still
		  ///// Shows Even If List is Empty
		  ///// </summary>
		  public object NullSourceItem
		  {
			 set
			 {
				// Null is ignored, so a stored item can be replaced but never cleared back to
				// null.
				if (value != null)
				{
				    _nullSourceItem = value;
				}
			 }
		  }

		  private ICommand _loadMoreCommand;

		  ///// <summary>
		  ///// Load More Command. if null then no more Data Can be Loaded
		  ///// </summary>
		  public ICommand LoadMoreCommand
		  {
			 set
			 {
				_loadMoreCommand = value;
			 }
		  }

		  ///// <summary>
		  ///// Catch All - Added After Null Source Item If List Is Empty.
		  ///// You Can User it to Show Empty Message
		  ///// </summary>
		  public object EmptySourceItem
		  {
			 set
			 {
				if (value != null)
				{
				    _emptySourceItem = value;
				}
			 }
		  }

		  ///// <summary>
		  ///// View to show when Loaded and no data to show
		  ///// </summary>
		  public UIView NoConnectionView
		  {
			 set
			 {
				// Only acts while offline; if IsConnected is set to true before this, the view is
				// ignored. Set IsConnected first.
				if (value == null) return;
				if (!_isConnected)
				{
				    // Offline, the table loses its source and touch input, and nothing here
				    // restores them when connectivity returns.
				    var vc = new UIViewController { View = value };
				    TableView.Frame = vc.View.Frame;
				    TableView.UserInteractionEnabled = false;
				    TableView.Source = null;
				    vc.AutomaticallyAdjustsScrollViewInsets = false;
				}
			 }
		  }

		  public bool ShowLoadMoreView
		  {
			 set
			 {
				if (value)
				{
				    // Any exception from building the footer is swallowed, so the footer can
				    // silently stay as it was.
				    try
				    {
					   UpdateLoadMoreView();
				    }
				    catch (System.Exception)
				    {
						// ignored
				    }
				}
				else
				{
				    // False removes whatever footer is set, not only the load-more view.
				    TableView.TableFooterView = null;
				}
			 }
		  }

		  private UIView _loadMoreView;

		  ///// <summary>
		  ///// View That is Shown If Datasource is loading and there is already
		  ///// items preloaded - Initial load of the table. Like mobile apps
		  ///// You Cant User refresh control any where in ths program
		  ///// </summary>
		  public UIView LoadMoreView
		  {
			 set => _loadMoreView = value;
		  }

		  private readonly CellRegistrationCollection _registeredCells = new CellRegistrationCollection();

		  /// <summary>
		  /// Registers A Cell of Type TItem to be Initialized by TCell.
		  /// Alternative would be to by Creating an anonymous type in the ViewDidLoad()
		  /// </summary>
		  /// <param name="nib"></param>
		  /// <param name="reuseIdentifier"></param>
		  /// <param name="rowHeight"></param>
		  /// <param name="configureAction"></param>
		  public void RegisterCell<TItem, TCell>(UINib nib, string reuseIdentifier = null, float? rowHeight = null, Action<TCell> configureAction = null)
			 where TCell : UITableViewCell
		  {
			 // Wraps the typed action so it can be stored with the registration; cells of another
			 // type skip it rather than fail a cast.
			 Action<UITableViewCell> untypedConfigureAction = c => {
				if (c is TCell) configureAction?.Invoke(c as TCell);
			 };

			 RegisterCell(new CellRegistration(typeof(TItem), reuseIdentifier, rowHeight, nib, typeof(TCell),
				untypedConfigureAction));
		  }

		  /// <summary>
		  /// Registers A Cell of Type TItem to be Initialized by TCell.
		  /// Alternative would be to by Creating an anonymous type in the ViewDidLoad()
		  /// </summary>
		  /// <param name="registration"></param>
		  public void RegisterCell(CellRegistration registration)
		  {
			 // Added before the table registration, so a duplicate key throws here and the table
			 // is left unchanged.
			 _registeredCells.Add(registration);

			 // A nib takes priority; without one the cell class is registered under the same reuse
			 // identifier.
			 if (registration.Nib != null)
			 {
				TableView.RegisterNibForCellReuse(registration.Nib, registration.ReuseIdentifier);
			 }
			 else
			 {
				TableView.RegisterClassForCellReuse(registration.CellType, registration.ReuseIdentifier);
			 }
		  }

		  /// <summary>
		  /// Registers the null source cell. If a null Item is in the Source.
		  /// </summary>
		  /// <param name="nib">Nib.</param>
		  /// <param name="reuseIdentifier">Reuse identifier.</param>
		  /// <param name="configureAction">Configure action.</param>
		  public void RegisterNullSourceCell<TCell>(UINib nib, string reuseIdentifier = null, Action<TCell> configureAction = null)
			 where TCell : UITableViewCell
		  {
			 Action<UITableViewCell> untypedConfigureAction = c => {
				if (c is TCell) configureAction?.Invoke(c as TCell);
			 };

			 // Only stored, not registered with the table and not added to the keyed collection,
			 // so RegisterCell's duplicate check never sees it. A second call replaces the first.
			 _nullCellRegistration = new CellRegistration(typeof(DefaultNullSourceItem), reuseIdentifier, null, nib, typeof(TCell),
				untypedConfigureAction);
		  }

		  /// <summary>
		  /// Registers the empty source cell. If The Source is Empty - After Inserting Null Item
		  /// Will Add Empty Item
		  /// </summary>
		  /// <param name="nib">Nib.</param>
		  /// <param name="reuseIdentifier">Reuse identifier.</param>
		  /// <param name="configureAction">Configure action.</param>
		  public void RegisterEmptySourceCell<TCell>(UINib nib, string reuseIdentifier = null, Action<TCell> configureAction = null)
			 where TCell : UITableViewCell
		  {
			 Action<UITableViewCell> untypedConfigureAction = c => {
				if (c is TCell) configureAction?.Invoke(c as TCell);
			 };

			 // Same as the null cell: stored only, replaced on each call.
			 _emptyCellRegistration = new CellRegistration(typeof(DefaultEmptySourceItem), reuseIdentifier, null, nib, typeof(TCell),
				untypedConfigureAction);
		  }

		  public bool IsConnected
		  {
			 set => _isConnected = value;
		  }

		  /// <summary>
		  /// Shows the load-more view under the rows while more can be loaded.
		  /// </summary>
		  private void UpdateLoadMoreView()
		  {
			 TableView.TableFooterView = _loadMoreCommand != null ? _loadMoreView : null;
		  }
	   }
}
