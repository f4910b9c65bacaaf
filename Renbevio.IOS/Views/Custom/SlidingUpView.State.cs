using System.Drawing;
using UIKit;

namespace Renbevio.IOS.Views.Custom
{
    public partial class SlidingUpView
    {
        /// <summary>
        /// How many points of the panel show above the bottom of the screen while it is closed.
        /// </summary>
        public float RevealedValue { get; set; }

        /// <summary>
        /// A new panel is closed, moves along the vertical axis, animates over 0.2 seconds and
        /// changes state when it is dragged.
        /// </summary>
        private void SetInitialValues()
        {
            verticalAxis = true;
            animate = true;
            animationDuration = 0.2f;
            RevealedValue = 60;
            dragRecognizer = new UIPanGestureRecognizer(() => ToggleState());
        }

        private void ViewInitWithFrame(RectangleF frame)
        {
            Frame = frame;
        }

        /// <summary>
        /// Opens a closed panel or closes an open one, then tells the delegate the new state.
        /// </summary>
        public void ToggleState()
        {
            SetOpenedAnimated(!opened, animate);
            theDelegate?.PullableViewDidChangeState(this, opened, 0);
        }
    }
}
