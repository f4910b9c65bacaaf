using CoreGraphics;
using UIKit;

namespace Renbevio.Common.IOS.Extensions
{
    public static class UIViewLayoutExtensions
    {
        /// <summary>
        /// Moves the view to the vertical middle of its superview.
        /// </summary>
        public static void VerticalCenter(this UIView view)
        {
            if (view.Superview != null)
            {
                view.Center = new CGPoint(view.Center.X, view.Superview.Bounds.Height / 2);
            }
        }

        /// <summary>
        /// Moves the view to the horizontal middle of its superview.
        /// </summary>
        public static void HorizontalCenter(this UIView view)
        {
            if (view.Superview != null)
            {
                view.Center = new CGPoint(view.Superview.Bounds.Width / 2, view.Center.Y);
            }
        }

        /// <summary>
        /// A soft dark shadow under the view.
        /// </summary>
        public static void AddShadow(this UIView view)
        {
            view.Layer.ShadowColor = UIColor.Black.CGColor;
            view.Layer.ShadowOpacity = 0.3f;
            view.Layer.ShadowOffset = new CGSize(0, 2);
            view.Layer.ShadowRadius = 4;
        }
    }
}
