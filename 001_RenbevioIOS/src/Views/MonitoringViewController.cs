using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Server monitoring: a label per check and the button that runs them.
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
            set.Bind(lblLogin).For(v => v.Text).To(vm => vm.Login);
            set.Bind(lblFlattenRoutes).For(v => v.Text).To(vm => vm.FlattenRoutes);
            set.Bind(lblReports).For(v => v.Text).To(vm => vm.Reports);
            set.Apply();
        }

        [Outlet]
        UILabel lblServerOK { get; set; }

        [Outlet]
        UILabel lblLogin { get; set; }

        [Outlet]
        UILabel lblFlattenRoutes { get; set; }

        [Outlet]
        UILabel lblReports { get; set; }

        [Outlet]
        UIButton btnTest { get; set; }
    }
}
