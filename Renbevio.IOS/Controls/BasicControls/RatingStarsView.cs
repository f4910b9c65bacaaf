using System.Linq;
using CoreGraphics;
using UIKit;

namespace Renbevio.IOS.Controls.BasicControls
{
    /// <summary>
    /// Five stars; touching one gives that many as the rating and raises ValueChanged.
    /// </summary>
    public class RatingStarsView : UIControl
    {
        private float rating;

        public RatingStarsView()
        {
            Stars = Enumerable.Range(1, 5).Select(count =>
            {
                var star = new UIButton(new CGRect((count - 1) * 32, 0, 30, 30));
                star.SetTitle("\u2606", UIControlState.Normal);
                star.TouchUpInside += (sender, args) =>
                {
                    Rating = count;
                    SendActionForControlEvents(UIControlEvent.ValueChanged);
                };
                AddSubview(star);
                return star;
            }).ToArray();
        }

        public UIButton[] Stars { get; }

        /// <summary>
        /// The stars given; as many stars as that are drawn full.
        /// </summary>
        public float Rating
        {
            get => rating;
            set
            {
                rating = value;
                for (var i = 0; i < Stars.Length; i++)
                {
                    Stars[i].SetTitle(i < value ? "\u2605" : "\u2606", UIControlState.Normal);
                }
            }
        }
    }
}
