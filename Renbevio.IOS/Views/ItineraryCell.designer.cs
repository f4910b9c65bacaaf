using Renbevio.IOS.Views;
using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace Renbevio.IOS.Views
{
	[Register ("ItineraryCell")]
	partial class ItineraryCell
	{

		[Outlet]
		UIKit.UIButton btnList { get; set; }


		[Outlet]
		UIKit.UILabel lblArrival { get; set; }


		[Outlet]
		UIKit.UILabel lblCost { get; set; }


		[Outlet]
		UIKit.UILabel lblDurition { get; set; }


		[Outlet]
		UIKit.UILabel lblTransfer { get; set; }


		[Outlet]
		UIKit.UILabel lblWait { get; set; }


		[Outlet]
		UIKit.UILabel lblWalk { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
