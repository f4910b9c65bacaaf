using Renbevio.IOS.Views;
using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace Renbevio.IOS.Views
{
	[Register ("HomePlannerViewController")]
	partial class HomePlannerViewController
	{
		[Outlet]
		UIKit.UIButton btnDate { get; set; }


		[Outlet]
		UIKit.UIButton btnGo { get; set; }


		[Outlet]
		UIKit.UIButton btnHour { get; set; }


		[Outlet]
		UIKit.UIButton btnRevert { get; set; }


		[Outlet]
		UIKit.UILabel lblArrival { get; set; }


		[Outlet]
		UIKit.UILabel lblCost { get; set; }


		[Outlet]
		UIKit.UILabel lblDura { get; set; }


		[Outlet]
		UIKit.UILabel lblTrans { get; set; }


		[Outlet]
		UIKit.UILabel lblWait { get; set; }


		[Outlet]
		UIKit.UILabel lblWalk { get; set; }


		[Outlet]
		UIKit.UITableView tabelViewItinerary { get; set; }


		[Outlet]
		UIKit.UITableView tableViewEndPlaces { get; set; }


		[Outlet]
		UIKit.UITableView tableViewStartPlaces { get; set; }


		[Outlet]
		UIKit.UITextField txtEnd { get; set; }


		[Outlet]
		UIKit.UITextField txtStart { get; set; }


		[Outlet]
		UIKit.UIView viewEnd { get; set; }


		[Outlet]
		UIKit.UIView viewStart { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
