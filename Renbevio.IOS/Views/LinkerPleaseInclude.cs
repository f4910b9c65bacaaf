using UIKit;

namespace Renbevio.IOS.Views
{
    public class LinkerPleaseInclude
    {
        /// <summary>
        /// Like the other linker helpers, these bodies only reference members and are not meant to
        /// run.
        /// </summary>
        public void Include(UITextField textField)
        {
            textField.Text = textField.Text + "";
            textField.EditingChanged += (sender, args) => { textField.Text = ""; };
        }

        public void Include(UIButton uiButton)
        {
            uiButton.TouchUpInside += (s, e) => uiButton.SetTitle(uiButton.Title(UIControlState.Normal), UIControlState.Normal);
        }
    }
}
