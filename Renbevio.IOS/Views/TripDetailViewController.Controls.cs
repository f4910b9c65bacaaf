using Foundation;
using Renbevio.IOS.Views.Custom;

namespace Renbevio.IOS.Views
{
    partial class TripDetailViewController
    {
        /// <summary>
        /// The panel with the list of the trip's legs, over the map.
        /// </summary>
        [Outlet]
        SlidingUpView SlidingUpView { get; set; }

        /// <summary>
        /// Keeps the trip among the saved trips.
        /// </summary>
        [Outlet]
        UIKit.UIButton btnSave { get; set; }
    }
}
