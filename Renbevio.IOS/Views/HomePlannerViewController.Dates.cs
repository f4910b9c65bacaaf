using System;
using MvvmCross;
using Renbevio.Common.Infrastructure;

namespace Renbevio.IOS.Views
{
    public partial class HomePlannerViewController
    {
        /// <summary>
        /// The date button picks the day of the trip and the hour button its time; each keeps the
        /// other part of TripDate.
        /// </summary>
        private void SetupDateControls()
        {
            btnDate.TouchUpInside += async (sender, e) =>
            {
                var date = await Mvx.IoCProvider.Resolve<IPickerService>().GetDate(ViewModel.TripDate, DateType.Default);
                if (date.HasValue)
                    ViewModel.TripDate = date.Value.Date + ViewModel.TripDate.TimeOfDay;
            };
            btnHour.TouchUpInside += async (sender, e) =>
            {
                var time = await Mvx.IoCProvider.Resolve<IPickerService>().GetDate(ViewModel.TripDate, DateType.Time24);
                if (time.HasValue)
                    ViewModel.TripDate = ViewModel.TripDate.Date + new TimeSpan(time.Value.Hour, time.Value.Minute, 0);
            };
        }
    }
}
