/*
 * Lists the view model's saved trips in a table. SavedTripsTableSource takes its rows from the
 * bound Items, dequeues a SavedTripCell for each one, and runs a row's ToDetails command on tap.
 * Each cell binds its labels and delete button to its own SavedTripItemViewModel once it is given
 * that item.
 */
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// The trips the rider saved, newest last: a row opens the trip, its delete button removes it.
    /// </summary>
    public class SavedTripsViewController : MvxViewController<SavedTripsViewModel>
    {
        [Outlet]
        UITableView tableViewTrips { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = "Saved trips";

            // The source starts empty; the binding below sets ItemsSource from Items, and the
            // source reloads the table when that happens.
            var source = new SavedTripsTableSource(tableViewTrips);
            tableViewTrips.Source = source;
            tableViewTrips.ReloadData();

            var set = this.CreateBindingSet<SavedTripsViewController, SavedTripsViewModel>();
            set.Bind(source).For(v => v.ItemsSource).To(vm => vm.Items);
            set.Apply();
        }
    }

    public class SavedTripsTableSource : MvxTableViewSource
    {
        public SavedTripsTableSource(UITableView tableView) : base(tableView)
        {
        }

        /// <summary>
        /// A tap does nothing on a row whose item isn't a SavedTripItemViewModel or has no
        /// ToDetails command; otherwise the command runs with null as its parameter.
        /// </summary>
        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            (GetItemAt(indexPath) as SavedTripItemViewModel)?.ToDetails?.Execute(null);
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // The identifier is the class name, "SavedTripCell", which must match the cell's reuse
            // identifier in the table's layout.
            return tableView.DequeueReusableCell(nameof(SavedTripCell), indexPath);
        }
    }

    [Register("SavedTripCell")]
    public class SavedTripCell : MvxTableViewCell
    {
        [Outlet]
        UILabel lblDate { get; set; }

        [Outlet]
        UILabel lblHour { get; set; }

        [Outlet]
        UILabel lblFrom { get; set; }

        [Outlet]
        UILabel lblTo { get; set; }

        [Outlet]
        UIButton btnDelete { get; set; }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            btnDelete.SetTitle("Delete", UIControlState.Normal);

            // DelayBind waits until the cell has a data item, so the bindings are made against the
            // trip that row shows.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<SavedTripCell, SavedTripItemViewModel>();
                set.Bind(lblDate).To(vm => vm.DateSaved);
                set.Bind(lblHour).To(vm => vm.HourSaved);
                set.Bind(lblFrom).To(vm => vm.From);
                set.Bind(lblTo).To(vm => vm.To);
                set.Bind(btnDelete).To(vm => vm.DeleteTrip);
                set.Apply();
            });
        }
    }
}
