/*
 * Sets the screen's captions in code and ties its text fields and buttons to LoginViewModel
 * through one binding set.
 */
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Sign-in screen: email and password fields, and the login, register and skip buttons.
    /// </summary>
    [Register("LoginViewController")]
    public class LoginViewController : MvxViewController<LoginViewModel>
    {
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = "Login";
            txtEmail.Placeholder = "Email";
            txtPassword.Placeholder = "Password";
            txtPassword.SecureTextEntry = true;
            btnLogin.SetTitle("Login", UIControlState.Normal);
            btnRegister.SetTitle("Register", UIControlState.Normal);
            btnSkip.SetTitle("Skip", UIControlState.Normal);

            // By the time ViewDidLoad runs, the storyboard or nib has filled the outlets, which is
            // why the captions and bindings are set here. The text fields bind their Text to Email
            // and Password, and each button binds to a command run on tap. Nothing takes effect
            // until Apply.
            var set = this.CreateBindingSet<LoginViewController, LoginViewModel>();
            set.Bind(txtEmail).For(v => v.Text).To(vm => vm.Email);
            set.Bind(txtPassword).For(v => v.Text).To(vm => vm.Password);
            set.Bind(btnLogin).To(vm => vm.Login);
            set.Bind(btnRegister).To(vm => vm.Register);
            set.Bind(btnSkip).To(vm => vm.Skip);
            set.Apply();
        }

        [Outlet]
        UITextField txtEmail { get; set; }

        [Outlet]
        UITextField txtPassword { get; set; }

        [Outlet]
        UIButton btnLogin { get; set; }

        [Outlet]
        UIButton btnRegister { get; set; }

        [Outlet]
        UIButton btnSkip { get; set; }
    }
}
