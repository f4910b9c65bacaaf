/*
 * Lists the itineraries the planner finds and binds each row to an ItineraryViewModel.
 * ItineraryTableSource shows its table only while the bound list has entries and dequeues an
 * ItineraryCell for each row. On a tap it passes the row index to its SelectItem command. Each
 * cell binds its labels once it receives its row's view model.
 */
using System;
using Foundation;
using UIKit;


using FFImageLoading;
using FFImageLoading.Cross;


using Renbevio.Presentation.ViewModels;
using System.Windows.Input;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Binding.BindingContext;

namespace Renbevio.IOS.Views
{
    public class ItineraryTableSource : MvxTableViewSource
    {
        public ItineraryTableSource(UITableView tableView) : base(tableView)
        {
        }

        public ICommand SelectItem { get; set; }

        /// <summary>
        /// The table shows while it has rows and hides when there is nothing to list.
        /// </summary>
        public override System.Collections.IEnumerable ItemsSource
        {
            get => base.ItemsSource;
            set
            {
                base.ItemsSource = value;
                // MoveNext on a fresh enumerator checks for at least one item without counting;
                // null or an empty list hides the table.
                TableView.Hidden = value == null || !value.GetEnumerator().MoveNext();
            }
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // Reloading first redraws the rows without the tap's highlight. The table stays
            // visible, unlike the place suggestions.
            tableView.ReloadData();
            SelectItem?.Execute(indexPath.Row);
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            return tableView.DequeueReusableCell(nameof(ItineraryCell), indexPath);
        }
    }

    public partial class ItineraryCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {        
        public ItineraryCell(IntPtr handle) : base(handle)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            // One itinerary per row, its values under the planner's column captions.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ItineraryCell, ItineraryViewModel>();
                set.Bind(lblDurition).To(vm => vm.Duration).WithConversion<DateFormatConverter>("h\\:mm");
                set.Bind(lblWait).To(vm => vm.Waiting).WithConversion<DateFormatConverter>("h\\:mm");
                set.Bind(lblWalk).To(vm => vm.Walking).WithConversion<DateFormatConverter>("0 m");
                set.Bind(lblCost).To(vm => vm.Fare);
                // Transfers and arrival time are read through the nested Itinerary object rather
                // than from the view model itself.
                set.Bind(lblTransfer).To(vm => vm.Itinerary.transfers);
                set.Bind(lblArrival).To(vm => vm.Itinerary.endTime).WithConversion<DateFormatConverter>("HH:mm");
                set.Apply();
            });
        }
    }    
}
