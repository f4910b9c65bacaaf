/*
 * A table cell for a choice question: a title label plus an inner table of options, both bound to
 * a ReportItemViewModel once MvvmCross supplies the data context. The inner table's source creates
 * option rows from the SurveySelectionItemCell nib. When an option is touched, the source forwards
 * that option's view model to a command bound to the question's SelectItem.
 */
using Foundation;
using UIKit;
using System.Windows.Input;
using Renbevio.Presentation.ViewModels;
using Renbevio.Presentation;
using MvvmCross.WeakSubscription;
using MvvmCross.Platforms.Ios.Binding.Views;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using Renbevio.IOS.Controls.BasicControls;

namespace Renbevio.IOS.Views
{
    [Register ("SurveySelectionCell")]
    public partial class SurveySelectionCell : MvxTableViewCell
    {
        static SurveySelectionCell()
        {
            // Runs once, before the type is first used, and loads the cell's nib from the main
            // bundle.
            NSBundle.MainBundle.LoadNib("SurveySelectionCell", null, null);
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.ContentView.BackgroundColor = UIColor.White;

            // Setup layout constraints
            this.SetupLayoutConstraints(this.TableView);
            
            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);

            // The question title, and its options in the rows of tableOptions, handled by
            // SurveySelectionTableSource; a touched option goes to the question's SelectItem.
            var source = new SurveySelectionTableSource(this.tableOptions);
            // The source is attached when the cell wakes, but rows appear only after the binding
            // below fills its items.
            this.tableOptions.Source = source;
            this.DelayBind(() => {
                var set = this.CreateBindingSet<SurveySelectionCell, ReportItemViewModel>();
                set.Bind(lblTitle).To(vm => vm.Name);
                // Binding the source itself gives it the question's options as its items.
                set.Bind(source).To(vm => vm.SelectionItems);
                // This lets the source's RowSelected run the question's own command.
                set.Bind(source).For(s => s.SelectItem).To(vm => vm.SelectItem);
                set.Apply();
            });
        }

        /// <summary>
        /// Adds a 0.2-point light gray line whose top sits at the cell height taken from the nib.
        /// It starts right at that bottom edge and keeps its fixed frame if the row is later laid
        /// out at another height.
        /// </summary>
        private void SetupLayoutConstraints(UITableView tableView)
        {
            // Custom for cell bottom border line.
            var viewLineLeft = new UIView();
            viewLineLeft.BackgroundColor = UIColor.LightGray;
            viewLineLeft.Frame = new CGRect(0, Frame.Size.Height, Frame.Size.Width, 0.2f);
            this.ContentView.Add(viewLineLeft);
        }

        #region -- UIComponent --

        [Outlet]
        UIKit.UILabel lblTitle { get; set; }

        [Outlet]
        UIKit.UITableView tableOptions { get; set; }

        #endregion

        #region IMPLEMENT RELEASE CACHE MEMORY
        /// <summary>
        /// Passes both outlets to ControlHelper.ReleaseControl and sets them to null.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            ControlHelper.ReleaseControl(this.lblTitle);
            this.lblTitle = null;

            ControlHelper.ReleaseControl(this.tableOptions);
            this.tableOptions = null;
            
        }

        #endregion
    }

    public partial class SurveySelectionTableSource : MvxTableViewSource
    {
        /// <summary>
        /// Filled by the cell's binding. While it is null, touching an option does nothing.
        /// </summary>
        public ICommand SelectItem { get; set; }

        public SurveySelectionTableSource(UITableView tableView)
            : base(tableView)
        {
            // The nib is registered under the same identifier that GetOrCreateCellFor dequeues
            // with. The two strings must match, or the dequeue call has no registered cell to
            // create.
            tableView.RegisterNibForCellReuse(UINib.FromName("SurveySelectionItemCell", NSBundle.MainBundle), "SurveySelectionItemCell");
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            return tableView.DequeueReusableCell("SurveySelectionItemCell", indexPath);
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // The command receives the touched row's option view model, not its index.
            SelectItem?.Execute(tableView.CellAt(indexPath).GetItemViewModel());
        }
    }
}
