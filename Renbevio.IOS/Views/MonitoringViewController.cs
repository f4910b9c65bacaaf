/*
 * Runs the server checks on demand and shows their result: when the view loads, it titles the
 * screen, sends each button tap to the view model's TestServer and binds the label's text to
 * ServerOK.
 */
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Server monitoring: the label that lists the result of every check, and the button that
    /// runs them.
    /// </summary>
    [Register("MonitoringViewController")]
    public class MonitoringViewController : MvxViewController<MonitoringViewModel>
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = "Monitoring";
            btnTest.SetTitle("Test server", UIControlState.Normal);
            btnTest.TouchUpInside += (sender, e) => ViewModel.TestServer();

            var set = this.CreateBindingSet<MonitoringViewController, MonitoringViewModel>();
            set.Bind(lblServerOK).For(v => v.Text).To(vm => vm.ServerOK);
            // Without Apply the binding never starts, and the label does not follow ServerOK.
            set.Apply();
        }

        [Outlet]
        UILabel lblServerOK { get; set; }

        [Outlet]
        UIButton btnTest { get; set; }
    }
}
