/*
 * Adds the home schedule screen's parts: a table of lines filtered by search text or favourites,
 * cards that show one line's hours at a chosen stop on a chosen day, and the hour rows shared with
 * the stop screens. Tapping a line creates a ScheduleDetailViewModel, shows it, and only then
 * loads it. Each card steps its day forward or back and picks its stop from the line's DicStops.
 * Its hours table follows the line's LstStopHours.
 */
using System;
using Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Presenters;
using Renbevio.IOS.Utils;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    public partial class HomeScheduleViewController
    {
        [Outlet]
        private UITextField txtSearch { get; set; }

        [Outlet]
        private UISwitch swFavorites { get; set; }

        /// <summary>
        /// The lines, narrowed by the text typed above them or to the rider's favourites; a tapped
        /// line opens its patterns and stops on the day its card shows.
        /// </summary>
        private void BindSchedule()
        {
            // The header is 44 points tall and takes the table's width at this moment. Adding the
            // search field and the switch to it moves them out of wherever the layout first placed
            // them.
            var header = new UIView(new CoreGraphics.CGRect(0, 0, TableView.Frame.Width, 44));
            header.AddSubview(txtSearch);
            header.AddSubview(swFavorites);
            TableView.TableHeaderView = header;

            // The command gets a row number and looks up the line in FilteredItems at tap time, so
            // it relies on the rows being in FilteredItems order.
            var source = new HomeScheduleTableSource
            {
                SelectItem = new MvxCommand<int>(row => OpenLine(ViewModel.FilteredItems[row]))
            };
            TableView.Source = source;
            TableView.ReloadData();

            var set = this.CreateBindingSet<HomeScheduleViewController, ScheduleViewModel>();
            set.Bind(source).To(vm => vm.FilteredItems);
            // The search field and the switch use their default bound properties, so typing and
            // toggling update SearchString and DisplayFavorites.
            set.Bind(txtSearch).To(vm => vm.SearchString);
            set.Bind(swFavorites).To(vm => vm.DisplayFavorites);
            set.Apply();
        }

        private async void OpenLine(ScheduleItemViewModel line)
        {
            var detail = Mvx.IoCProvider.IoCConstruct<ScheduleDetailViewModel>();
            // The detail screen is shown before Init runs. It appears first and fills in once the
            // line's id, agency and the card's date have loaded.
            Mvx.IoCProvider.Resolve<IMvxViewPresenter>().Show(detail);
            await detail.Init(line.Id, line.AgencyId, line.DateSchedule);
        }
    }

    public partial class HomeScheduleTableSource
    {
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            return tableView.DequeueReusableCell(HomeScheduleCell.Key, indexPath);
        }
    }

    public partial class HomeScheduleCell
    {
        protected HomeScheduleCell(IntPtr handle) : base(handle)
        {
            this.DelayBind(() =>
            {
                // The hours at the card's stop, one ScheduleHoursCell each.
                tableHours.RegisterNibForCellReuse(ScheduleHoursCell.Nib, ScheduleHoursCell.Key);
                var hours = new ScheduleHoursTableSource(tableHours);
                tableHours.Source = hours;

                btnStopList.TouchUpInside += (sender, e) => ChooseStop();
                // Each button moves the card's line by one day, so Thu 31/12/2026 becomes Fri
                // 01/01/2027, and the date label updates through its binding. The handlers read
                // Line when tapped, so a reused cell acts on its current item.
                btnNext.TouchUpInside += (sender, e) => Line.DateSchedule = Line.DateSchedule.AddDays(1);
                btnLast.TouchUpInside += (sender, e) => Line.DateSchedule = Line.DateSchedule.AddDays(-1);

                var set = this.CreateBindingSet<HomeScheduleCell, ScheduleItemViewModel>();
                set.Bind(lblTitle).To(vm => vm.Title);
                set.Bind(lblNumber).To(vm => vm.Num);
                set.Bind(lblHeadSign).To(vm => vm.Destination);
                set.Bind(lblStopName).To(vm => vm.StopName);
                set.Bind(lblDateDisplay).To(vm => vm.DateSchedule).WithConversion<ScheduleDateConverter>();
                set.Bind(btnFavourite).To(vm => vm.ToggleFavoriteCommand);
                set.Bind(btnFavouriteOn).To(vm => vm.ToggleFavoriteCommand);
                // Only one favourite button shows at a time: when IsFavorite is true, btnFavourite
                // is hidden and btnFavouriteOn is shown. Both run the same toggle.
                set.Bind(btnFavourite).For(b => b.Hidden).To(vm => vm.IsFavorite);
                set.Bind(btnFavouriteOn).For(b => b.Hidden).To(vm => vm.IsFavorite).WithConversion<ScheduleNotConverter>();
                set.Bind(hours).To(vm => vm.LstStopHours);
                set.Apply();
            });
        }

        private ScheduleItemViewModel Line => DataContext as ScheduleItemViewModel;

        /// <summary>
        /// The line's stops to choose from; the card then shows the hours at the one chosen.
        /// </summary>
        private void ChooseStop()
        {
            var sheet = UIAlertController.Create(Line.Title, null, UIAlertControllerStyle.ActionSheet);
            // Each entry's key is the caption and its value is the action run when that caption is
            // picked. Cancel closes the sheet without running any action.
            foreach (var stop in Line.DicStops)
            {
                sheet.AddAction(UIAlertAction.Create(stop.Key, UIAlertActionStyle.Default, action => stop.Value()));
            }
            sheet.AddAction(UIAlertAction.Create("Cancel", UIAlertActionStyle.Cancel, null));
            // A cell can't present a sheet itself, so the sheet is shown from the top view
            // controller of the key window's root.
            UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController().PresentViewController(sheet, true, null);
        }
    }

    public partial class ScheduleHoursTableSource
    {
        public ScheduleHoursTableSource(UITableView tableView) : base(tableView)
        {
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            return tableView.DequeueReusableCell(ScheduleHoursCell.Key, indexPath);
        }
    }

    public partial class ScheduleHoursCell
    {
        /// <summary>
        /// One hour and its minutes; rows of the card's, a pattern stop's or a stop's hours alike.
        /// </summary>
        protected ScheduleHoursCell(IntPtr handle) : base(handle)
        {
            this.DelayBind(() =>
            {
                // Each row shows the hour, its minutes joined by ScheduleHoursConverter, and tt.
                var set = this.CreateBindingSet<ScheduleHoursCell, ScheduleItemViewModel.StopHoursModel>();
                set.Bind(lblHour).To(vm => vm.Hour);
                set.Bind(lblDisplayHours).To(vm => vm.Hours).WithConversion<ScheduleHoursConverter>();
                set.Bind(lblIt).To(vm => vm.tt);
                set.Apply();
            });
        }
    }
}
