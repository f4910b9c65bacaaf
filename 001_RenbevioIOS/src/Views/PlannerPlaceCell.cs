using System;
using Foundation;
using Renbevio.Business.Dto;

using UIKit;
using Renbevio.Presentation.ViewModels;


namespace Renbevio.IOS.Views
{
    public partial class PlannerPlaceCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {
        /// <summary>
        /// UIKit uses this handle constructor when it creates the cell from the storyboard or nib.
        /// </summary>
        public PlannerPlaceCell(IntPtr handle) : base(handle)
        {
        }
    }
}
