using Renbevio.Business.Enums;
using Renbevio.Business.Models;
using Renbevio.IOS.Controls;
using Renbevio.Presentation.ViewModels;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using System.Windows.Input;
using UIKit;

using TripPlanner.Enums;
using TripPlanner.Style;
using Renbevio.Presentation.Constants;
using CoreAnimation;
using CoreGraphics;
using Renbevio.Common.IOS.Extensions;
using Renbevio.Presentation.Resources;
using static TripPlanner.Colors;
using Renbevio.Presentation.Handlers;
using Renbevio.IOS.Helpers;
using Renbevio.Common.Services;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross;

namespace Renbevio.IOS.Views
{
    [Register("HomeSurveyController")]
    public class HomeSurveyController : MvxViewController<ReportViewModel>
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Like the schedule screen, the cell nib is registered for header/footer reuse, not
            // row reuse.
            tableView.RegisterNibForHeaderFooterViewReuse(HomeSurveyCell.Nib, HomeSurveyCell.Key);

            tableView.EstimatedRowHeight = 140;
            tableView.RowHeight = UITableView.AutomaticDimension;
            // The 14-point inset puts a gap above the first survey question.
            tableView.ContentInset = new UIEdgeInsets(14, 0, 0, 0);
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        [Outlet]
        private UIButton btnSubmit { get; set; }

        [Outlet]
        private UITableView tableView { get; set; }

        private void ReleaseDesignerOutlets()
        {
            btnSubmit = null;
            tableView = null;
        }
    }

    public class HomeSurveyTableSource : MvxTableViewSource
    {
        public ICommand SelectItem { get; set; }

        /// <summary>
        /// Unlike the other sources, CanExecute is not checked here; Execute runs whenever the
        /// command is set.
        /// </summary>
        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            if (this.SelectItem != null)
            {
                this.SelectItem.Execute(indexPath.Row);
            }
        }
    }

    /// <summary>
    /// Registered name and Key have to match the nib's class and the reuse identifier for this
    /// cell.
    /// </summary>
    [Register("HomeSurveyCell")]
    public class HomeSurveyCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("HomeSurveyCell");
        public static readonly UINib Nib;

        static HomeSurveyCell()
        {
            Nib = UINib.FromName("HomeSurveyCell", NSBundle.MainBundle);
        }

        [Outlet]
        private UILabel lblTitle { get; set; }

        [Outlet]
        private UIView viewContent { get; set; }

        private void ReleaseDesignerOutlets()
        {
            lblTitle = null;
            viewContent = null;
        }

    }

    public class HomeSurveyItemTableSource : MvxTableViewSource
    {
        public ICommand SelectItem { get; set; }

        /// <summary>
        /// Runs SelectItem only when it is set and CanExecute allows the row index, so choices the
        /// command disables are ignored.
        /// </summary>
        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            if (SelectItem != null)
            {
                if (this.SelectItem.CanExecute(indexPath.Row))
                {
                    this.SelectItem.Execute(indexPath.Row);
                }
            }
        }

    }

    /// <summary>
    /// Free-text answer cell; its nib must expose both lblTitle and txtContent for the outlets to
    /// connect.
    /// </summary>
    [Register("SurveyFreeTextCell")]
    public class SurveyFreeTextCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("SurveyFreeTextCell");
        public static readonly UINib Nib;

        static SurveyFreeTextCell()
        {
            Nib = UINib.FromName("SurveyFreeTextCell", NSBundle.MainBundle);
        }

        [Outlet]
        private UILabel lblTitle { get; set; }

        [Outlet]
        private UITextField txtContent { get; set; }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        /// <summary>
        /// Both outlets are cleared together; add any new field to this release as well.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            lblTitle = null;
            txtContent = null;
        }
    }
   
}
