using MvvmCross.Binding.BindingContext;
using UIKit;

namespace Renbevio.IOS.Controls.BasicControls
{
    public static class UITableViewCellExtensions
    {
        /// <summary>
        /// The item the cell shows (its binding context's data); null for no cell or a cell
        /// without bindings.
        /// </summary>
        public static object GetItemViewModel(this UITableViewCell cell)
        {
            return (cell as IMvxBindingContextOwner)?.BindingContext?.DataContext;
        }
    }
}
