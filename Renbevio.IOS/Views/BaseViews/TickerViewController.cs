using Renbevio.Business.Common.TechnicalServices;
using Renbevio.IOS.Services;
using Renbevio.Presentation.Services.Localization;
using Renbevio.Presentation.ViewModels;
using CoreGraphics;
using Foundation;
using UIKit;
using MvvmCross.Platforms.Ios.Binding.Views;

namespace Renbevio.IOS.Views.BaseViews
{
    public class TickerViewController<TViewModel> : BaseViewController<TViewModel> where TViewModel : PageTickerViewModel
    {
        private int _tickerIndex=0;
        public int TickerIndex { set { _tickerIndex = value; } }

        private UICollectionView _lstTickers;

        public TickerViewController(string nibName, NSBundle bundle) : base(nibName, bundle)
        {
        }

        public override void ViewDidAppear(bool animated)
        {
            // Zero, the default, means no scroll; any positive value scrolls.
            if (_tickerIndex > 0)
            {
                // TickerIndex 3 scrolls to item 3 of the only section; an index past the item
                // count makes ScrollToItem fail.
                var index = NSIndexPath.FromItemSection(_tickerIndex, 0);
                // _lstTickers must have been set through LstTickers before the view appears, or this
                // throws.
                _lstTickers.ScrollToItem(index,UICollectionViewScrollPosition.Left,true);
            }
            base.ViewDidAppear(animated);
        }

        public virtual UICollectionView LstTickers { set { _lstTickers = value; } }
    }
}
