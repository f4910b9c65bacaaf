/*
 * Shows a survey screen as a table of questionnaires, each row hosting its own table of questions.
 * HomeSurveyController binds its outer source to ReportViewModel.Questionnaires and the submit
 * button to Submit. Each HomeSurveyCell waits for its questionnaire to arrive as data context,
 * then binds its title and an inner HomeSurveyItemTableSource to the questionnaire's Name and
 * Items. The inner source registers five question cell nibs and picks one for each item from its
 * numeric Feedback_Item_Type, and the free-text cell copies each text edit into the item's
 * FreeText. Row taps in either source are passed as the row index to an optional SelectItem
 * command.
 */
using Renbevio.Presentation;
using Renbevio.IOS.Controls;
using Renbevio.Presentation.ViewModels;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using System;
using System.Windows.Input;
using UIKit;

using CoreAnimation;
using CoreGraphics;
using MvvmCross;
using MvvmCross.WeakSubscription;

namespace Renbevio.IOS.Views
{
    [Register("HomeSurveyController")]
    public class HomeSurveyController : MvxViewController<ReportViewModel>
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // A row per questionnaire, its questions inside.
            tableView.RegisterNibForCellReuse(HomeSurveyCell.Nib, HomeSurveyCell.Key);

            // With AutomaticDimension below, rows take their height from Auto Layout, and 140
            // points is only the estimate used before a row is laid out.
            tableView.EstimatedRowHeight = 140;
            tableView.RowHeight = UITableView.AutomaticDimension;
            // A 14-point top inset leaves a gap above the first questionnaire without changing any
            // row height.
            tableView.ContentInset = new UIEdgeInsets(14, 0, 0, 0);

            var source = new HomeSurveyTableSource(tableView);
            tableView.Source = source;

            // Bindings take effect only at Apply, so every Bind call must come before it.
            var set = this.CreateBindingSet<HomeSurveyController, ReportViewModel>();
            set.Bind(source).To(vm => vm.Questionnaires);
            // Taps on btnSubmit run the view model's Submit command.
            set.Bind(btnSubmit).To(vm => vm.Submit);
            set.Apply();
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

        public HomeSurveyTableSource(UITableView tableView)
            : base(tableView)
        {
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // This dequeue overload relies on the nib that the controller registers in
            // ViewDidLoad, and the MvvmCross source then gives the returned cell the item as its
            // data context.
            return tableView.DequeueReusableCell(HomeSurveyCell.Key, indexPath);
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // The command receives the row index rather than the bound questionnaire, and nothing
            // runs while SelectItem is null.
            if (this.SelectItem != null)
            {
                this.SelectItem.Execute(indexPath.Row);
            }
        }
    }

    [Register("HomeSurveyCell")]
    public class HomeSurveyCell : MvxTableViewCell
    {
        /// <summary>
        /// Key is the reuse identifier that the controller registers Nib under, and the static
        /// constructor loads the nib once for all cells of this type.
        /// </summary>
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

        [Outlet]
        private UITableView tableItems { get; set; }

        /// <summary>
        /// The questionnaire's name, and its questions in tableItems, inside viewContent.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            // Adding tableItems moves it into viewContent from wherever the nib placed it, because
            // a view has at most one superview.
            viewContent.AddSubview(tableItems);
            var source = new HomeSurveyItemTableSource(tableItems);
            tableItems.Source = source;

            // DelayBind postpones these bindings until a data context, a questionnaire here, is
            // set, because at AwakeFromNib the cell has none yet.
            this.DelayBind(() => {
                var set = this.CreateBindingSet<HomeSurveyCell, QuestionnaireViewModel>();
                set.Bind(lblTitle).To(vm => vm.Name);
                set.Bind(source).To(vm => vm.Items);
                set.Apply();
            });
        }

        private void ReleaseDesignerOutlets()
        {
            lblTitle = null;
            viewContent = null;
            tableItems = null;
        }

    }

    public class HomeSurveyItemTableSource : MvxTableViewSource
    {
        public ICommand SelectItem { get; set; }

        /// <summary>
        /// The array position is the question type's number: type 0 uses the header cell, 1 stars,
        /// 2 yes/no, 3 free text and 4 selection.
        /// </summary>
        static readonly string[] CellNames = { "SurveyHeaderCell", "SurveyStarsCell", "SurveyYESNOCell", "SurveyFreeTextCell", "SurveySelectionCell" };

        public HomeSurveyItemTableSource(UITableView tableView)
            : base(tableView)
        {
            // Each name serves as both the nib file name and the reuse identifier, and registering
            // them in the constructor puts them in place before any row is dequeued.
            foreach (var name in CellNames)
                tableView.RegisterNibForCellReuse(UINib.FromName(name, NSBundle.MainBundle), name);
        }

        /// <summary>
        /// The question's kind picks its cell; the selection kinds share the selection cell.
        /// </summary>
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            var type = (int)((ReportItemViewModel)item).FContent.Feedback_Item_Type;
            // Types past the end are clamped to the last entry: type 6 gives Math.Min(6, 4) = 4,
            // which is SurveySelectionCell.
            return tableView.DequeueReusableCell(CellNames[Math.Min(type, CellNames.Length - 1)], indexPath);
        }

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

            this.DelayBind(() => {
                var set = this.CreateBindingSet<SurveyFreeTextCell, ReportItemViewModel>();
                set.Bind(lblTitle).To(vm => vm.Name);
                set.Apply();
            });

            // The text typed is the question's answer.
            this.txtContent.WeakSubscribe<UITextField, EventArgs>(nameof(UITextField.EditingChanged), (sender, args) =>
            {
                // The handler is subscribed once per cell instance in AwakeFromNib, so a reused
                // cell writes into whichever item is its data context at the time, and nothing is
                // written while the context is null or of another type.
                if (this.DataContext is ReportItemViewModel info)
                    info.FreeText = this.txtContent.Text;
            });
        }

        private void ReleaseDesignerOutlets()
        {
            lblTitle = null;
            txtContent = null;
        }
    }
   
}
