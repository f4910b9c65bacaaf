using UIKit;

namespace Renbevio.IOS.Services.Manager
{
    /// <summary>
    /// The one activity indicator of the app: a spinning wheel with a text, over a view.
    /// </summary>
    public class ActivityIndicatorManager
    {
        public static ActivityIndicatorManager Instance { get; } = new ActivityIndicatorManager();

        private UIView _indicatorView;

        /// <summary>
        /// Shows the indicator over parent in place of the one shown before; false only removes it.
        /// </summary>
        public static void EstablishActivityIndicator(UIView parent, bool show, string text)
        {
            Instance.RemoveActivityIndicator();
            if (!show)
            {
                return;
            }

            var view = new UIView(parent.Bounds) { BackgroundColor = UIColor.Black.ColorWithAlpha(0.5f) };
            var indicator = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.WhiteLarge) { Center = view.Center };
            indicator.StartAnimating();
            view.AddSubview(indicator);
            view.AddSubview(new UILabel(new CoreGraphics.CGRect(0, indicator.Frame.Bottom + 10, parent.Bounds.Width, 30)) { Text = text, TextAlignment = UITextAlignment.Center, TextColor = UIColor.White });
            parent.AddSubview(view);
            Instance._indicatorView = view;
        }

        public void RemoveActivityIndicator()
        {
            if (_indicatorView != null)
            {
                _indicatorView.RemoveFromSuperview();
                _indicatorView = null;
            }
        }
    }
}
