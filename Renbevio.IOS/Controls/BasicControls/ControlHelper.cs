using UIKit;

namespace Renbevio.IOS.Controls.BasicControls
{
    public static class ControlHelper
    {
        /// <summary>
        /// Takes the control off the screen and frees it; a null control is left alone.
        /// </summary>
        public static void ReleaseControl(UIView control)
        {
            if (control == null)
            {
                return;
            }

            control.RemoveFromSuperview();
            control.Dispose();
        }
    }
}
