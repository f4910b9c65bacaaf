using System;
using UIKit;

namespace Renbevio.IOS.Extensions
{
    public static class SurveyViewExtensions
    {
        /// <summary>
        /// Rounds the view's corners to the radius, with a border of that width and colour.
        /// </summary>
        public static void SetRoundCorner(this UIView view, nfloat radius, nfloat borderWidth, UIColor borderColor)
        {
            view.Layer.CornerRadius = radius;
            view.Layer.BorderWidth = borderWidth;
            view.Layer.BorderColor = borderColor.CGColor;
            view.Layer.MasksToBounds = true;
        }
    }
}
