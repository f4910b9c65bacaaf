using System;
using Foundation;
using UIKit;
using System.Threading.Tasks;
using System.Collections.Generic;
using Renbevio.Common.Infrastructure;
using Renbevio.IOS.Utils;

namespace Renbevio.IOS.Services
{
    public class PickerService : Renbevio.Common.Infrastructure.IPickerService
    {
        private UIDatePicker datePicker;

        public PickerService()
        {
        }

        /// <summary>
        /// The task completes with the chosen time on Ok, or with null on Cancel.
        /// </summary>
        public async Task<DateTime?> ShowTimePicker()
        {
            var tcs = new TaskCompletionSource<DateTime?>();
            UIDatePicker picker = null;

            Input(obj =>
            {
                // The picker is this call's own, even when a newer one is presented before Ok is
                // tapped.
                tcs.TrySetResult(DateExtensions.NSDateToDateTime(picker.Date));
            }, obj => tcs.TrySetResult(default(DateTime?)), false);
            picker = datePicker;

            return await tcs.Task;
        }

        /// <summary>
        /// The date, the time or both, starting at startDate, in local time; null on Cancel. Any
        /// day can be chosen, also one still to come.
        /// </summary>
        public async Task<DateTime?> GetDate(DateTime startDate, DateType dateType)
        {
            var tcs = new TaskCompletionSource<DateTime?>();
            var time = dateType == DateType.Time || dateType == DateType.Time24;
            UIDatePicker picker = null;

            Input(obj => tcs.TrySetResult(((DateTime)picker.Date).ToLocalTime()), obj => tcs.TrySetResult(default(DateTime?)), !time);
            picker = datePicker;
            datePicker.MaximumDate = null;
            datePicker.SetDate((NSDate)startDate, false);

            return await tcs.Task;
        }

        /// <summary>
        /// One of the numbers from minValue to maxValue; null on Cancel.
        /// </summary>
        public async Task<int?> GetInt(int startValue, int minValue, int maxValue)
        {
            var values = new List<int?>();
            for (var i = minValue; i <= maxValue; i++)
                values.Add(i);
            return await Show(values);
        }

        /// <summary>
        /// One of the items, each shown as a choice of an action sheet; default(T) on Cancel.
        /// </summary>
        public Task<T> Show<T>(IEnumerable<T> pickFrom)
        {
            var tcs = new TaskCompletionSource<T>();
            var sheet = UIAlertController.Create(null, null, UIAlertControllerStyle.ActionSheet);
            foreach (var item in pickFrom)
                sheet.AddAction(UIAlertAction.Create(item?.ToString(), UIAlertActionStyle.Default, obj => tcs.TrySetResult(item)));
            sheet.AddAction(UIAlertAction.Create("Cancel", UIAlertActionStyle.Cancel, obj => tcs.TrySetResult(default(T))));
            UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController().PresentViewController(sheet, false, null);
            return tcs.Task;
        }

        private void Input(Action<UIAlertAction> OkClicked, Action<UIAlertAction> CancelClicked, bool isDatePicker)
        {
            var title = "Select time:";
            if (isDatePicker)
                title = "Select date:";
            // allow right sizex
            var pickerAlert = UIAlertController.Create(title, "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n", UIAlertControllerStyle.Alert);

            datePicker = new UIDatePicker
            {
                Mode = isDatePicker ? UIDatePickerMode.Date : UIDatePickerMode.Time
            };
            
            datePicker.TimeZone = NSTimeZone.SystemTimeZone;
            
            if (isDatePicker)
                datePicker.MaximumDate = NSDate.Now;

            // Starts the picker at the current moment.
            datePicker.SetDate(NSDate.FromTimeIntervalSinceNow(0), true);
            pickerAlert.Add(datePicker);

            pickerAlert.AddAction(UIAlertAction.Create("Ok", UIAlertActionStyle.Default, OkClicked));

            pickerAlert.AddAction(UIAlertAction.Create("Cancel", UIAlertActionStyle.Cancel, CancelClicked));

            // The picker is presented on the topmost controller, without animation.
            UIApplication.SharedApplication.KeyWindow.RootViewController.GetCurrentTopViewController().PresentViewController(pickerAlert, false, null);
        }
    }

    public static class DateExtensions
    {
        /// <summary>
        /// NSDate counts seconds from 1 Jan 2001 UTC, so 86400 seconds gives 2 Jan 2001 UTC. The
        /// result is that moment in local time, as the picker shows it.
        /// </summary>
        static DateTime _nsRef = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime NSDateToDateTime(NSDate date)
        {
            return _nsRef.AddSeconds(date.SecondsSinceReferenceDate).ToLocalTime();
        }
    }
}
