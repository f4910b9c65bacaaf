/*
 * A trip step row that shows transport icons, a step text and an arrow image, each bound from a
 * TripDetailItemViewModel through converters. Its slide button reacts to touches in two ways. A
 * handler added in AwakeFromNib calls the RowSelected action, and the Command setter adds a
 * handler that runs the given command. Both act only for steps whose TransitType is
 * bus_trip_planner. TagRow copies a row number onto the button's Tag. Outside code can set these
 * three members but cannot read them back.
 */
using System;
using Foundation;
using FFImageLoading.Cross;
using UIKit;
using Renbevio.Presentation.ViewModels;
using MvvmCross.WeakSubscription;
using MvvmCross.Binding.BindingContext;
using Renbevio.Common;
using System.Windows.Input;
using Renbevio.IOS.Controls.BasicControls;

namespace Renbevio.IOS.Views
{
    [Register ("TripDetailItemViewCell")]
    public class TripDetailItemViewCell : MvvmCross.Platforms.Ios.Binding.Views.MvxTableViewCell
    {
        static TripDetailItemViewCell()
        {
            // Runs once, before the type is first used, and loads the cell's nib.
            NSBundle.MainBundle.LoadNib("TripDetailItemViewCell", null, null);
        }

        #region --Properties --
        /// <summary>
        /// Write-only. Each assignment replaces the subscription of the one before, so a reused
        /// cell runs only the command it was given last.
        /// </summary>
        IDisposable _commandSubscription;
        public ICommand Command
        {
            set
            {
                _commandSubscription?.Dispose();
                _commandSubscription = this.btnSlide.WeakSubscribe<UIButton, EventArgs>(
                    nameof(UIButton.TouchUpInside),
                    (sender, args) =>
                    {
                        // The value here is the command captured when the setter ran. Assigning
                        // null still installs a handler, which returns at once.
                        if (value == null)
                            return;
                        // Only a TripDetailItemViewModel context can trigger the command; any
                        // other context is ignored.
                        if (btnSlide.GetBindingContext().DataContext is TripDetailItemViewModel viewmodel)
                        {
                            if (viewmodel.TransitType == TransportType.bus_trip_planner)
                            {
                                // The command receives the button's binding context object, not
                                // its DataContext view model, for both CanExecute and Execute.
                                if (value.CanExecute(btnSlide.GetBindingContext()))
                                    value.Execute(btnSlide.GetBindingContext());
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// Only ever written. The value that matters is the copy on btnSlide.Tag.
        /// </summary>
        int _tagRow;
        public int TagRow
        {
            set
            {
                _tagRow = value;
                this.btnSlide.Tag = _tagRow;
            }
        }

        /// <summary>
        /// Any caller can assign this, but only this class and its subclasses can read it. It runs
        /// from the slide button handler in AwakeFromNib.
        /// </summary>
        public Action RowSelected { set; protected get; }

        [Outlet]
        UIKit.UIButton btnSlide { get; set; }

        [Outlet]
        FFImageLoading.Cross.MvxCachedImageView imgLine { get; set; }

        [Outlet]
        FFImageLoading.Cross.MvxCachedImageView imgSlide { get; set; }

        [Outlet]
        FFImageLoading.Cross.MvxCachedImageView imgTransitType { get; set; }

        [Outlet]
        UIKit.UILabel lblStepInfos { get; set; }

        #endregion

        #region -- Constructors --

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            this.SelectionStyle = UITableViewCellSelectionStyle.None;

            // Hide the line separator
            this.SeparatorInset = new UIEdgeInsets(0, this.Frame.Size.Width, 0, 0);


            this.DelayBind(() => {
                var set = this.CreateBindingSet<TripDetailItemViewCell, TripDetailItemViewModel>();
                // Both icons are derived from TransitType, each through its own converter. The
                // arrow image follows ShowDetails, so changing that flag swaps the image.
                set.Bind(imgTransitType).For(v => v.ImageData).To(vm => vm.TransitType).WithConversion<TransitToByteConverter>();
                set.Bind(imgLine).For(v => v.ImageData).To(vm => vm.TransitType).WithConversion<TransitToLineByteConverter>();
                set.Bind(lblStepInfos).For(v => v.Text).To(vm => vm.StepInfos);
                set.Bind(imgSlide).For(v => v.ImageData).To(vm => vm.ShowDetails).WithConversion<BoolArrowToByteConverter>();
                set.Apply();
            });

            // add event handler
            this.btnSlide.WeakSubscribe<UIButton, EventArgs>(nameof(UIButton.TouchUpInside), (sender, args) =>
            {
                // The "as" cast yields null when the context is not a TripDetailItemViewModel, and the next
                // line then throws.
                var viewmodel = btnSlide.GetBindingContext().DataContext as TripDetailItemViewModel;
                // Only bus_trip_planner steps raise RowSelected. A tap on such a step also runs
                // any command set through Command, because both handlers are subscribed to the
                // same button event.
                if (viewmodel.TransitType == TransportType.bus_trip_planner)
                {
                    if (RowSelected != null)
                        RowSelected();
                }
            });
        }


        #endregion


        #region IMPLEMENT RELEASE CACHE MEMORY
        /// <summary>
        /// Each outlet is passed to ControlHelper.ReleaseControl and then set to null.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            ControlHelper.ReleaseControl(this.btnSlide);
            this.btnSlide = null;

            ControlHelper.ReleaseControl(this.imgLine);
            this.imgLine = null;
            
            ControlHelper.ReleaseControl(this.imgSlide);
            this.imgSlide = null;
            
            ControlHelper.ReleaseControl(this.imgTransitType);
            this.imgTransitType = null;
            
            ControlHelper.ReleaseControl(this.lblStepInfos);
            this.lblStepInfos = null;
            
        }

        #endregion
    }
}
