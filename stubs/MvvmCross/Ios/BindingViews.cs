// Stand-in for MvvmCross (iOS platform): MvvmCross.Platforms.Ios.Binding.Views, table and collection
// sources over an ItemsSource, and cells whose binding context's DataContext is their row's item.
// Our own small replacement, not the real library: only the members Renbevio calls.

using System;
using System.Collections;
using System.Collections.Specialized;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Core;
using UIKit;

namespace MvvmCross.Platforms.Ios.Binding.Views
{
    /// <summary>
    /// Keeps the current items and the collection-changed subscription of a source.
    /// </summary>
    internal sealed class MvxItems
    {
        private readonly Action _reload;
        private IEnumerable _items;

        public MvxItems(Action reload)
        {
            _reload = reload;
        }

        public IEnumerable Items
        {
            get => _items;
            set
            {
                if (ReferenceEquals(_items, value))
                {
                    return;
                }

                if (_items is INotifyCollectionChanged oldCollection)
                {
                    oldCollection.CollectionChanged -= OnCollectionChanged;
                }

                _items = value;
                if (_items is INotifyCollectionChanged newCollection)
                {
                    newCollection.CollectionChanged += OnCollectionChanged;
                }

                MvxMainThread.Run(_reload);
            }
        }

        public int Count
        {
            get
            {
                switch (_items)
                {
                    case null:
                        return 0;
                    case ICollection collection:
                        return collection.Count;
                    default:
                        var count = 0;
                        foreach (var unused in _items)
                        {
                            count++;
                        }

                        return count;
                }
            }
        }

        public object ItemAt(int index)
        {
            if (_items is IList list)
            {
                return index >= 0 && index < list.Count ? list[index] : null;
            }

            var position = 0;
            foreach (var item in _items ?? Array.Empty<object>())
            {
                if (position++ == index)
                {
                    return item;
                }
            }

            return null;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            MvxMainThread.Run(_reload);
        }
    }

    /// <summary>
    /// One section with a row per item of ItemsSource. Setting ItemsSource, or a change of an
    /// INotifyCollectionChanged ItemsSource, reloads the table (on the main thread). Each cell
    /// comes from GetOrCreateCellFor and, when it has a binding context, gets its item as
    /// DataContext. TableView is the one given to the constructor, or else the first table that
    /// asks this source for rows.
    /// </summary>
    public class MvxTableViewSource : UITableViewSource
    {
        private readonly MvxItems _items;

        public MvxTableViewSource()
        {
            _items = new MvxItems(ReloadTableData);
        }

        public MvxTableViewSource(UITableView tableView)
            : this()
        {
            TableView = tableView;
        }

        public UITableView TableView { get; private set; }

        public virtual IEnumerable ItemsSource
        {
            get => _items.Items;
            set => _items.Items = value;
        }

        /// <summary>
        /// When set, every cell handed to the table gets this selection style.
        /// </summary>
        public UITableViewCellSelectionStyle? DefaultRowSelectedStyle { get; set; }

        public override nint NumberOfSections(UITableView tableView)
        {
            TableView ??= tableView;
            return 1;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            TableView ??= tableview;
            return _items.Count;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            TableView ??= tableView;
            var item = GetItemAt(indexPath);
            var cell = GetOrCreateCellFor(tableView, indexPath, item);
            if (cell == null)
            {
                return null;
            }

            if (cell is IMvxBindingContextOwner owner && owner.BindingContext != null)
            {
                owner.BindingContext.DataContext = item;
            }

            if (DefaultRowSelectedStyle.HasValue)
            {
                cell.SelectionStyle = DefaultRowSelectedStyle.Value;
            }

            return cell;
        }

        /// <summary>
        /// The cell for the item; subclasses dequeue theirs here.
        /// </summary>
        protected virtual UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            throw new InvalidOperationException($"{GetType().Name} has rows but does not override GetOrCreateCellFor to make their cells.");
        }

        protected virtual object GetItemAt(NSIndexPath indexPath)
        {
            return _items.ItemAt(indexPath.Row);
        }

        private void ReloadTableData()
        {
            TableView?.ReloadData();
        }
    }

    /// <summary>
    /// A table cell with a binding context; DataContext is its row's item.
    /// </summary>
    public class MvxTableViewCell : UITableViewCell, IMvxBindingContextOwner
    {
        public MvxTableViewCell()
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public MvxTableViewCell(IntPtr handle)
            : base(handle)
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (BindingContext as IDisposable)?.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// As MvxTableViewSource, for a collection view: one section, an item cell per item of
    /// ItemsSource, each cell getting its item as DataContext.
    /// </summary>
    public class MvxCollectionViewSource : UICollectionViewSource
    {
        private readonly MvxItems _items;

        public MvxCollectionViewSource()
        {
            _items = new MvxItems(ReloadData);
        }

        protected UICollectionView CollectionView { get; private set; }

        public virtual IEnumerable ItemsSource
        {
            get => _items.Items;
            set => _items.Items = value;
        }

        public override nint NumberOfSections(UICollectionView collectionView)
        {
            CollectionView ??= collectionView;
            return 1;
        }

        public override nint GetItemsCount(UICollectionView collectionView, nint section)
        {
            CollectionView ??= collectionView;
            return _items.Count;
        }

        public override UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
        {
            CollectionView ??= collectionView;
            var item = _items.ItemAt(indexPath.Item);
            var cell = GetOrCreateCellFor(collectionView, indexPath, item);
            if (cell is IMvxBindingContextOwner owner && owner.BindingContext != null)
            {
                owner.BindingContext.DataContext = item;
            }

            return cell;
        }

        protected virtual UICollectionViewCell GetOrCreateCellFor(UICollectionView collectionView, NSIndexPath indexPath, object item)
        {
            throw new InvalidOperationException($"{GetType().Name} has items but does not override GetOrCreateCellFor to make their cells.");
        }

        private void ReloadData()
        {
            CollectionView?.ReloadData();
        }
    }

    /// <summary>
    /// A collection cell with a binding context, whose DataContext is its item.
    /// </summary>
    public class MvxCollectionViewCell : UICollectionViewCell, IMvxBindingContextOwner
    {
        public MvxCollectionViewCell()
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public MvxCollectionViewCell(IntPtr handle)
            : base(handle)
        {
            BindingContext = new MvxTaskBasedBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (BindingContext as IDisposable)?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
