/*
 * A table cell for one bus stop, built from the BusStopCell nib and bound to a BusStopViewModel.
 * The nib is loaded once per type and Key names the cell for reuse. The label bindings are set up
 * only once the cell receives its view model.
 */
using Foundation;
using UIKit;

using Renbevio.Presentation.ViewModels;
using MvvmCross.Binding.BindingContext;

namespace Renbevio.IOS.Views
{
    public partial class BusStopCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("BusStopCell");
        public static readonly UINib Nib;

        static BusStopCell()
        {
            // The name has to match a nib in the main bundle.
            Nib = UINib.FromName("BusStopCell", NSBundle.MainBundle);
        }

        /// <summary>
        /// The stop's number and its next three hours.
        /// </summary>
        public override void AwakeFromNib()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<BusStopCell, BusStopViewModel>();
                set.Bind(lblNumber).To(vm => vm.Num);
                set.Bind(lblHour1).To(vm => vm.Hour1.Text);
                set.Bind(lblHour2).To(vm => vm.Hour2.Text);
                set.Bind(lblHour3).To(vm => vm.Hour3.Text);
                set.Apply();
            });
        }

        void SetUpStyle()
        {

        }

    }
}
