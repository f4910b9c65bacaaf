using Foundation;
using UIKit;

namespace Renbevio.IOS
{
    /// <summary>
    /// The screen of an item the rider tapped on the map (a stop or a place): its id and its type.
    /// </summary>
    public class DetailViewController : UIViewController
    {
        readonly string _id;
        readonly string _type;

        [Outlet]
        UILabel lblId { get; set; }

        [Outlet]
        UILabel lblType { get; set; }

        public DetailViewController(string id, string type)
        {
            _id = id;
            _type = type;
            Title = id;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            lblId.Text = _id;
            lblType.Text = _type;
        }
    }
}
