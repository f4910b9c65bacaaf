using Renbevio.IOS.Views;
using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace Renbevio.IOS.Views
{
	[Register ("PlannerPlaceCell")]
	partial class PlannerPlaceCell
	{
		[Outlet]
		UIKit.UILabel lblName { get; set; }


		void ReleaseDesignerOutlets ()
		{
		}
	}
}
