using Renbevio.IOS.Views;
using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace Renbevio.IOS.Views
{
	[Register ("BusStopCell")]
	partial class BusStopCell
	{
		[Outlet]
		UIKit.UIButton btnAlarm { get; set; }


		[Outlet]
		UIKit.UIButton btnAlarmOn { get; set; }


		[Outlet]
		UIKit.UIButton btnAlertOn { get; set; }


		[Outlet]
		UIKit.UIButton btnCenterMap { get; set; }


		[Outlet]
		UIKit.UIButton btnFav { get; set; }


		[Outlet]
		UIKit.UIButton btnFavOn { get; set; }


		[Outlet]
		UIKit.UIButton btnSchedule { get; set; }


		[Outlet]
		UIKit.UIImageView imgAlert { get; set; }


		[Outlet]
		FFImageLoading.Cross.MvxCachedImageView imgHour1 { get; set; }


		[Outlet]
		FFImageLoading.Cross.MvxCachedImageView imgHour2 { get; set; }


		[Outlet]
		FFImageLoading.Cross.MvxCachedImageView imgHour3 { get; set; }


		[Outlet]
		UIKit.UILabel lblAlertNumber { get; set; }


		[Outlet]
		UIKit.UILabel lblHour1 { get; set; }


		[Outlet]
		UIKit.UILabel lblHour1HeadSign { get; set; }


		[Outlet]
		UIKit.UILabel lblHour2 { get; set; }


		[Outlet]
		UIKit.UILabel lblHour2HeahSign { get; set; }


		[Outlet]
		UIKit.UILabel lblHour3 { get; set; }


		[Outlet]
		UIKit.UILabel lblHour3HeadSign { get; set; }


		[Outlet]
		UIKit.UILabel lblNumber { get; set; }


		[Outlet]
		UIKit.UIView viewAlertOn { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
