/*
 * Defines table pieces for a trip detail list and a home schedule screen. Each cell class exposes
 * a reuse Key and a Nib loaded once in its static constructor. TripDetailSource and
 * HomeScheduleTableSource pass a tapped row's index to an optional SelectItem command, which runs
 * only if CanExecute agrees. HomeScheduleViewController, a table controller over
 * ScheduleViewModel, registers HomeScheduleCell, makes rows size themselves under a 14-point top
 * inset, then calls BindSchedule, and on each appearance it scrolls back to the top once per
 * ClearUp request. HomeScheduleCell colours two labels when it loads, and ScheduleHoursTableSource
 * clears each cell's background before the cell shows.
 */
using Renbevio.IOS.Controls;
using Renbevio.Presentation.ViewModels;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using System.Windows.Input;
using UIKit;

namespace Renbevio.IOS.Views
{
    [Register("TripDetailViewCell")]
    public class TripDetailViewCell : MvxTableViewCell
    {
        /// <summary>
        /// Key matches the nib name loaded below, so registering Nib under Key lets a table dequeue
        /// this cell by that identifier.
        /// </summary>
        public static readonly NSString Key = new NSString("TripDetailViewCell");
        public static readonly UINib Nib;

        static TripDetailViewCell()
        {
            Nib = UINib.FromName("TripDetailViewCell", NSBundle.MainBundle);
        }

        [Outlet]
        private FFImageLoading.Cross.MvxCachedImageView imageViewLine { get; set; }

        [Outlet]
        private UIImageView imageViewTransType { get; set; }

        [Outlet]
        private UILabel lblDescription { get; set; }

        [Outlet]
        private UILabel lblTime { get; set; }

        private void ReleaseDesignerOutlets()
        {
            imageViewLine = null;
            imageViewTransType = null;
            lblDescription = null;
            lblTime = null;
        }
    }


    public class TripDetailSource : MvxTableViewSource
    {
        public ICommand SelectItem { get; set; }

        public ICommand SelectArrow { get; set; }


        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // Execute needs both checks to pass: a command must be set, and CanExecute must accept
            // the row index.
            if (SelectItem != null)
            {
                if (SelectItem.CanExecute(indexPath.Row))
                {
                    SelectItem.Execute(indexPath.Row);
                }
            }
        }
    }

    [Register("HomeScheduleViewController")]
    public partial class HomeScheduleViewController : MvxTableViewController<ScheduleViewModel>
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Registration has to come before the first dequeue, which happens once the table
            // starts loading rows.
            TableView.RegisterNibForCellReuse(HomeScheduleCell.Nib, HomeScheduleCell.Key);

            // With AutomaticDimension, rows take their height from Auto Layout, and 140 points is
            // only the starting estimate.
            TableView.EstimatedRowHeight = 140;
            TableView.RowHeight = UITableView.AutomaticDimension;
            TableView.ContentInset = new UIEdgeInsets(14, 0, 0, 0);
            // BindSchedule runs last, once the table is configured.
            BindSchedule();
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);

            // ClearUp acts as a one-shot request: it is reset before the animation starts, so
            // later appearances don't scroll again until the view model sets it anew.
            if (ViewModel.ClearUp)
            {
                ViewModel.ClearUp = false;

                // The animation lasts 0.3 seconds with no delay and has an empty completion block.
                UIView.Animate(0.3, 0, UIViewAnimationOptions.TransitionNone, () =>
                {
                    // The resting offset at the top, -14 under the inset.
                    TableView.ContentOffset = new CoreGraphics.CGPoint(0, -TableView.ContentInset.Top);
                }, () => {
                }
                );
            }
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        private void ReleaseDesignerOutlets()
        {
        }
    }

    public partial class HomeScheduleTableSource : Controls.BaseTableViewSource
    {
        public ICommand SelectItem { get; set; }

        private int idSelected { get; set; }

        private void DisplayBlankScreenWithMsg(UITableView tableView, string msg)
        {
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // The command gets the row index only when it is set and CanExecute accepts that
            // index.
            if (SelectItem != null)
            {
                if (SelectItem.CanExecute(indexPath.Row))
                {
                    SelectItem.Execute(indexPath.Row);
                }
            }
        }

    }

    [Register("HomeScheduleCell")]
    public partial class HomeScheduleCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("HomeScheduleCell");
        public static readonly UINib Nib;

        static HomeScheduleCell()
        {
            Nib = UINib.FromName("HomeScheduleCell", NSBundle.MainBundle);
        }

        /// <summary>
        /// FromRGB takes channel values from 0 to 255: the date label gets (22, 30, 172), a deep
        /// blue, and the stop name gets (51, 51, 51), a dark grey.
        /// </summary>
        private void SetupStyle()
        {
            lblDateDisplay.TextColor = UIColor.FromRGB(22, 30, 172);

            lblStopName.TextColor = UIColor.FromRGB(51, 51, 51);
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            // Styling waits for AwakeFromNib because the outlets it uses are connected only once
            // the nib has loaded.
            SetupStyle();
        }

        [Outlet]
        private UIButton btnDatePicker { get; set; }

        [Outlet]
        private UIButton btnFavourite { get; set; }

        [Outlet]
        private UIButton btnFavouriteOn { get; set; }

        [Outlet]
        private UIButton btnLast { get; set; }

        [Outlet]
        private UIButton btnNext { get; set; }

        [Outlet]
        private UIButton btnPreviouStep { get; set; }

        [Outlet]
        private UIButton btnStopList { get; set; }

        [Outlet]
        private UIImageView imgHourOnOrOff { get; set; }

        [Outlet]
        private FFImageLoading.Cross.MvxCachedImageView ImgLogo { get; set; }

        [Outlet]
        private FFImageLoading.Cross.MvxCachedImageView ImgType { get; set; }

        [Outlet]
        private UILabel lblDateDisplay { get; set; }

        [Outlet]
        private UILabel lblHeadSign { get; set; }

        [Outlet]
        private UILabel lblHour { get; set; }

        [Outlet]
        private UILabel lblNumber { get; set; }

        [Outlet]
        private UILabel lblStopName { get; set; }

        [Outlet]
        private UILabel lblTitle { get; set; }

        [Outlet]
        private UITableView tableHours { get; set; }

        [Outlet]
        private UIView viewDetails { get; set; }

        /// <summary>
        /// Drops every outlet reference this cell holds by setting each one to null.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            btnDatePicker = null;
            btnFavourite = null;
            btnFavouriteOn = null;
            btnLast = null;
            btnNext = null;
            btnPreviouStep = null;
            btnStopList = null;
            imgHourOnOrOff = null;
            ImgLogo = null;
            ImgType = null;
            lblDateDisplay = null;
            lblHeadSign = null;
            lblHour = null;
            lblNumber = null;
            lblStopName = null;
            lblTitle = null;
            tableHours = null;
            viewDetails = null;
        }

    }
    public partial class ScheduleHoursTableSource : MvxTableViewSource
    {
        /// <summary>
        /// Runs for each cell just before it appears, reused ones included, so every hours row has
        /// a clear background and whatever lies behind the table shows through.
        /// </summary>
        public override void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
            cell.BackgroundColor = UIColor.Clear;
        }
    }

    [Register("ScheduleHoursCell")]
    public partial class ScheduleHoursCell : MvxTableViewCell
    {
        /// <summary>
        /// The reuse identifier and the nib name are the same string, so registering Nib under Key
        /// is enough to dequeue the hours cell.
        /// </summary>
        public static readonly NSString Key = new NSString("ScheduleHoursCell");
        public static readonly UINib Nib;

        static ScheduleHoursCell()
        {
            Nib = UINib.FromName("ScheduleHoursCell", NSBundle.MainBundle);
        }

        [Outlet]
        private UILabel lblDisplayHours { get; set; }

        [Outlet]
        private UILabel lblHour { get; set; }

        [Outlet]
        private UILabel lblIt { get; set; }

        private void ReleaseDesignerOutlets()
        {
            lblDisplayHours = null;
            lblHour = null;
            lblIt = null;
        }

    }

}
