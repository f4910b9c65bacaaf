using Renbevio.IOS.Views;
using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace Renbevio.IOS.Views
{
	[Register ("TripDetailViewController")]
	partial class TripDetailViewController
	{
		[Outlet]
		UIKit.UIButton btnClose { get; set; }


		[Outlet]
		UIKit.UILabel lblTitle { get; set; }


		[Outlet]
		MapKit.MKMapView mapview { get; set; }


		[Outlet]
		UIKit.UITableView tableViewList { get; set; }


		[Outlet]
		UIKit.UIScrollView tickerView { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (tickerView != null) {
				tickerView.Dispose ();
				tickerView = null;
			}

			if (btnClose != null) {
				btnClose.Dispose ();
				btnClose = null;
			}

			if (mapview != null) {
				mapview.Dispose ();
				mapview = null;
			}

			if (lblTitle != null) {
				lblTitle.Dispose ();
				lblTitle = null;
			}

			if (tableViewList != null) {
				tableViewList.Dispose ();
				tableViewList = null;
			}
		}
	}
}
