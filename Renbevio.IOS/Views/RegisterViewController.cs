/*
 * Sets the register screen's captions and binds its email field to RegisterViewModel.Email and its
 * button to the Register command.
 */
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Sign-up screen: the email field and the register button.
    /// </summary>
    [Register("RegisterViewController")]
    public class RegisterViewController : MvxViewController<RegisterViewModel>
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = "Register";
            txtEmail.Placeholder = "Email";
            btnRegister.SetTitle("Register", UIControlState.Normal);

            // The bindings take effect only at Apply; the email field's text flows into the view
            // model as the user types.
            var set = this.CreateBindingSet<RegisterViewController, RegisterViewModel>();
            set.Bind(txtEmail).For(v => v.Text).To(vm => vm.Email);
            set.Bind(btnRegister).To(vm => vm.Register);
            set.Apply();
        }

        [Outlet]
        UITextField txtEmail { get; set; }

        [Outlet]
        UIButton btnRegister { get; set; }
    }
}
