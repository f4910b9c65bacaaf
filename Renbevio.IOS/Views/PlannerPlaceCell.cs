/*
 * A suggestion row in the planner's start and destination lists. It is bound directly to a
 * place-service Prediction rather than to a view model.
 */
using System;
using Foundation;

using UIKit;
using Renbevio.Presentation.ViewModels;
using Renbevio.Common.Google;
using MvvmCross.Binding.BindingContext;


namespace Renbevio.IOS.Views
{
    public partial class PlannerPlaceCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {
        /// <summary>
        /// Created from the table's prototype cell when the source dequeues it by name.
        /// </summary>
        public PlannerPlaceCell(IntPtr handle) : base(handle)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            // A suggestion shows the place's name as the places service describes it.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<PlannerPlaceCell, Prediction>();
                set.Bind(lblName).To(vm => vm.Description);
                set.Apply();
            });
        }
    }
}
