using UIKit;

namespace Renbevio.IOS.Controls.BasicControls
{
    /// <summary>
    /// The actions a title bar button can stand for.
    /// </summary>
    public enum UIViewTitleBarActions
    {
        Refresh,
        BtnEdit
    }

    /// <summary>
    /// Buttons for the navigation bar of a screen.
    /// </summary>
    public static class UIViewTitleBar
    {
        /// <summary>
        /// A button titled after the action; the caller attaches what it does.
        /// </summary>
        public static UIButton CreateTitleBarButtonForAction(UIViewAutoresizing autoresizing, UIViewTitleBarActions action)
        {
            var button = new UIButton(UIButtonType.System) { AutoresizingMask = autoresizing };
            button.SetTitle(action == UIViewTitleBarActions.Refresh ? "Refresh" : "Edit", UIControlState.Normal);
            return button;
        }
    }
}
