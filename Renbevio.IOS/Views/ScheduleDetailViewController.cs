/*
 * Shows one line's schedule in two tables fed by ScheduleListSource, with patterns from the view
 * model's Patterns and stops from its Stops. Tapping a pattern runs the view model's
 * SelectPatternCommand. Tapping a stop runs ShowStopCommand and then opens a StopScheduleViewModel
 * for that stop. Labels show the first stop and, when there are no patterns, a no-service notice.
 */
using System;
using System.Windows.Input;
using Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.Presenters;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// One line on one day: its patterns, the stops of the one selected in order, and a tapped stop
    /// opens its hours.
    /// </summary>
    [Register("ScheduleDetailViewController")]
    public class ScheduleDetailViewController : MvxViewController<ScheduleDetailViewModel>
    {
        [Outlet]
        private UILabel lblFirstStop { get; set; }

        [Outlet]
        private UILabel lblNoService { get; set; }

        [Outlet]
        private UITableView tablePatterns { get; set; }

        [Outlet]
        private UITableView tableStops { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = "Timetable";
            lblNoService.Text = "No service on this day";

            tablePatterns.RegisterClassForCellReuse(typeof(SchedulePatternCell), SchedulePatternCell.Key);
            // ViewModel must already be set here, because its command is read once when the source
            // is made; a later change of SelectPatternCommand isn't seen.
            var patterns = new ScheduleListSource(tablePatterns, SchedulePatternCell.Key) { SelectItem = ViewModel.SelectPatternCommand };
            tablePatterns.Source = patterns;

            tableStops.RegisterClassForCellReuse(typeof(ScheduleStopCell), ScheduleStopCell.Key);
            var stops = new ScheduleListSource(tableStops, ScheduleStopCell.Key) { SelectItem = new MvxCommand<ScheduleDetailViewModel.StopScheduleViewModel>(ShowStop) };
            tableStops.Source = stops;

            var set = this.CreateBindingSet<ScheduleDetailViewController, ScheduleDetailViewModel>();
            set.Bind(lblFirstStop).To(vm => vm.FirstStop);
            // lblNoService is hidden whenever HasPatterns is true, so it appears only for a day
            // without patterns.
            set.Bind(lblNoService).For(l => l.Hidden).To(vm => vm.HasPatterns);
            // The converter flips ShowPatterns, so the pattern table is visible when ShowPatterns
            // is true.
            set.Bind(tablePatterns).For(t => t.Hidden).To(vm => vm.ShowPatterns).WithConversion<ScheduleNotConverter>();
            // With no For, each source binds its items, so the rows follow Patterns and Stops.
            set.Bind(patterns).To(vm => vm.Patterns);
            set.Bind(stops).To(vm => vm.Stops);
            set.Apply();
        }

        private void ShowStop(ScheduleDetailViewModel.StopScheduleViewModel stop)
        {
            // The view model's command runs first. The stop screen is then shown with a view model
            // built here from stop.Stop, not through the IoC container.
            ViewModel.ShowStopCommand.Execute(stop);
            Mvx.IoCProvider.Resolve<IMvxViewPresenter>().Show(new StopScheduleViewModel(stop.Stop));
        }
    }

    /// <summary>
    /// Rows of one cell type, each tap running SelectItem with the row's item.
    /// </summary>
    public class ScheduleListSource : MvxTableViewSource
    {
        private readonly NSString _key;

        public ScheduleListSource(UITableView tableView, NSString key) : base(tableView)
        {
            _key = key;
        }

        public ICommand SelectItem { get; set; }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            return tableView.DequeueReusableCell(_key, indexPath);
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            var item = GetItemAt(indexPath);
            // A tap does nothing when no command is set or when the command refuses the row's
            // item.
            if (SelectItem != null && SelectItem.CanExecute(item))
            {
                SelectItem.Execute(item);
            }
        }
    }

    [Register("SchedulePatternCell")]
    public class SchedulePatternCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("SchedulePatternCell");

        /// <summary>
        /// UIKit calls this handle constructor when it dequeues the registered cell class;
        /// DelayBind holds the bindings back until the cell gets its pattern item.
        /// </summary>
        protected SchedulePatternCell(IntPtr handle) : base(handle)
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<SchedulePatternCell, ScheduleDetailViewModel.PatternItemViewModel>();
                set.Bind(TextLabel).To(vm => vm.Model.Sign);
                // Selected follows IsSelected, so the highlighted pattern is the one the view
                // model marks.
                set.Bind(this).For(c => c.Selected).To(vm => vm.IsSelected);
                set.Apply();
            });
        }
    }

    [Register("ScheduleStopCell")]
    public class ScheduleStopCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("ScheduleStopCell");

        protected ScheduleStopCell(IntPtr handle) : base(handle)
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ScheduleStopCell, ScheduleDetailViewModel.StopScheduleViewModel>();
                set.Bind(TextLabel).To(vm => vm.Name);
                set.Bind(DetailTextLabel).To(vm => vm.Number);
                set.Apply();
            });
        }
    }
}
