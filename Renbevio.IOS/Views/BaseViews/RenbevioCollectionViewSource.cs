/*
 * A collection view source whose item selection override replaces the base handling with an empty
 * body, so touching an item does nothing.
 */
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using Foundation;

namespace Renbevio.IOS.Views.BaseViews
{
    public partial class RenbevioCollectionViewSource : MvxCollectionViewSource
    {
        public override void ItemSelected(UICollectionView collectionView, NSIndexPath indexPath)
        {
            
        }
    }
}
