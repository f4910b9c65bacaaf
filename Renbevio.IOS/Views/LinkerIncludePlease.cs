using UIKit;
using MvvmCross.Platforms.Ios.Views;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Renbevio.IOS.Views
{
    public class LinkerIncludePlease
    {
        /// <summary>
        /// Touching Text keeps the UILabel setter for bindings against the linker.
        /// </summary>
        public void Include(UILabel textField)
        {
            textField.Text = "";
        }
    }
}
