/*
 * Shows a stop's name, number and hourly departures, with the hours table bound to LstStopHours
 * through ScheduleHoursTableSource and ScheduleHoursCell rows.
 */
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// One stop's departures on the day chosen, one row per hour.
    /// </summary>
    [Register("StopScheduleViewController")]
    public class StopScheduleViewController : MvxViewController<StopScheduleViewModel>
    {
        [Outlet]
        private UILabel lblName { get; set; }

        [Outlet]
        private UILabel lblNumber { get; set; }

        [Outlet]
        private UITableView tableHours { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The title is read once here while lblName is bound, so a later change of Name
            // updates the label but not the title.
            Title = ViewModel.Name;
            // The hour rows use the same nib and key as the home schedule card's hours.
            tableHours.RegisterNibForCellReuse(ScheduleHoursCell.Nib, ScheduleHoursCell.Key);
            var hours = new ScheduleHoursTableSource(tableHours);
            tableHours.Source = hours;

            var set = this.CreateBindingSet<StopScheduleViewController, StopScheduleViewModel>();
            set.Bind(lblName).To(vm => vm.Name);
            set.Bind(lblNumber).To(vm => vm.Number);
            set.Bind(hours).To(vm => vm.LstStopHours);
            set.Apply();
        }
    }
}
