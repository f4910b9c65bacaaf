/*
 * A collection view cell that a nib or storyboard can create by its registered name; it has no
 * outlets or behaviour of its own.
 */
using Foundation;
using UIKit;

namespace Renbevio.IOS.Controls
{
    [Register ("LoadingCollectionViewCell")]
    public class LoadingCollectionViewCell : UICollectionViewCell
    {
        void ReleaseDesignerOutlets()
        {
       
        }
    }
}
