// Stand-in for FFImageLoading (FFImageLoading.Cross): the cached image view that Renbevio's cells bind.
// Our own small replacement, not the real library: only the members Renbevio calls.

using Foundation;
using UIKit;

namespace FFImageLoading.Cross
{
    /// <summary>
    /// An image view whose image comes from bytes: setting ImageData sets Image (null or no bytes
    /// clears it). Nothing is downloaded or cached.
    /// </summary>
    public class MvxCachedImageView : UIImageView
    {
        private byte[] _imageData;

        public MvxCachedImageView()
        {
        }

        public byte[] ImageData
        {
            get => _imageData;
            set
            {
                _imageData = value;
                Image = value == null || value.Length == 0 ? null : UIImage.LoadFromData(NSData.FromArray(value));
            }
        }
    }
}
