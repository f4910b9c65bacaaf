using System.CodeDom.Compiler;
using Renbevio.IOS.Views;
using Foundation;
using UIKit;

namespace Renbevio.IOS.Views
{
	[Register ("HomeRouteCellGCell")]
	partial class HomeRouteCellGCell
	{
		[Outlet]
		UIKit.UIButton btnLocation { get; set; }


		[Outlet]
		FFImageLoading.Cross.MvxCachedImageView ImgLogo { get; set; }


		[GeneratedCode ("iOS Designer", "1.0")]
		[Outlet]
		FFImageLoading.Cross.MvxCachedImageView ImgType { get; set; }


		[Outlet]
		UIKit.UILabel lblPrice { get; set; }


		[Outlet]
		UIKit.UILabel lblTitle { get; set; }


		[Outlet]
		UIKit.UITextView txtViewDetails { get; set; }


		[Outlet]
		UIKit.UIView viewDetails { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
