/*
 * Table cell for one route: once bound, it shows the route's number, name and destination in
 * labels and lists its stops in an inner table. Binding waits until the cell first gets a data
 * context. Then the inner table registers BusStopCell's nib under "BusCell" and gets a
 * BusTableSource, and the binding set attaches that source to the route's DisplayStops.
 * BusTableSource dequeues every row with that same "BusCell" identifier, so the registration has
 * to come before the source gets rows. Key is the reuse identifier that HomeRouteTableSource uses
 * for route rows.
 */
using System;
using FFImageLoading.Cross;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using MvvmCross.Binding.BindingContext;
using Renbevio.Presentation.ViewModels;

namespace Renbevio.IOS.Views
{
    [Register("HomeRouteCellRController")]
    public class HomeRouteCellRController : MvxTableViewCell
    {
        /// <summary>
        /// Reuse identifier; HomeRouteTableSource dequeues with it for RouteItemViewModel items.
        /// </summary>
        public static readonly NSString Key = new NSString("HomeRouteCellRController");
        public static readonly UINib Nib;

        static HomeRouteCellRController()
        {
        }

        /// <summary>
        /// Called with the native handle when the cell is created, for example from a registered
        /// nib.
        /// </summary>
        protected HomeRouteCellRController(IntPtr handle) : base(handle)
        {
            // DelayBind runs this setup once, when the cell first gets a data context, so the
            // outlets such as busTableView are connected by then.
            this.DelayBind(() =>
            {
                // The route's stops, one BusStopCell each.
                busTableView.RegisterNibForCellReuse(BusStopCell.Nib, "BusCell");
                var stops = new BusTableSource(busTableView);
                busTableView.Source = stops;

                var set = this.CreateBindingSet<HomeRouteCellRController, RouteItemViewModel>();
                // lblName, lblRealTime and the three images have outlets but no binding here.
                set.Bind(lblNumber).To(vm => vm.Num);
                set.Bind(lblTitle).To(vm => vm.Name);
                set.Bind(lblHeadSgin).To(vm => vm.Destination);
                // Binding the source to DisplayStops makes the inner table show the stops as its
                // items.
                set.Bind(stops).To(vm => vm.DisplayStops);
                // None of the bindings above take effect until Apply.
                set.Apply();
            });
        }
        #region [ Subviews ]

        [Outlet]
        UIView busStopView { get; set; }

        [Outlet]
        UITableView busTableView { get; set; }

        [Outlet]
        MvxCachedImageView imgHour { get; set; }

        [Outlet]
        MvxCachedImageView imgLogo { get; set; }

        [Outlet]
        MvxCachedImageView imgTransportType { get; set; }

        [Outlet]
        UILabel lblHeadSgin { get; set; }

        [Outlet]
        UILabel lblName { get; set; }

        [Outlet]
        UILabel lblNumber { get; set; }

        [Outlet]
        UILabel lblRealTime { get; set; }

        [Outlet]
        UILabel lblTitle { get; set; }

        #endregion

        #region [ Delegate/DataSource ]

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Disposes and nulls each of the ten outlets.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (busStopView != null)
            {
                busStopView.Dispose();
                busStopView = null;
            }

            if (busTableView != null)
            {
                busTableView.Dispose();
                busTableView = null;
            }

            if (imgHour != null)
            {
                imgHour.Dispose();
                imgHour = null;
            }

            if (imgLogo != null)
            {
                imgLogo.Dispose();
                imgLogo = null;
            }

            if (imgTransportType != null)
            {
                imgTransportType.Dispose();
                imgTransportType = null;
            }

            if (lblHeadSgin != null)
            {
                lblHeadSgin.Dispose();
                lblHeadSgin = null;
            }

            if (lblName != null)
            {
                lblName.Dispose();
                lblName = null;
            }

            if (lblNumber != null)
            {
                lblNumber.Dispose();
                lblNumber = null;
            }

            if (lblRealTime != null)
            {
                lblRealTime.Dispose();
                lblRealTime = null;
            }

            if (lblTitle != null)
            {
                lblTitle.Dispose();
                lblTitle = null;
            }
        }

        #endregion
    }
    #region [ Bus Gripper Delegate ]
    /// <summary>
    /// Table source for a route's stops: it ignores the item and dequeues a cell by identifier
    /// alone, leaving the MvvmCross base source to give that cell its item.
    /// </summary>
    public class BusTableSource : MvxTableViewSource
    {
        #region [ Constants ]

        /// <summary>
        /// Has to match the identifier under which the owning cell registers BusStopCell's nib.
        /// </summary>
        private static readonly NSString CellIdentifier = new NSString("BusCell");

        #endregion

        #region [ Properties ]

        #endregion

        #region [ Constructors ]

        public BusTableSource(UITableView tableView) : base(tableView)
        {
        }

        #endregion

        #region [ Methods ]

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // The overload with an index path needs a cell registered for this identifier; UIKit
            // raises an exception otherwise.
            return tableView.DequeueReusableCell(CellIdentifier, indexPath);
        }

        #endregion
    }

    #endregion
}
