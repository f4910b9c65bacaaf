/*
 * Platform hook that takes or picks photos and returns them as a list, and turns one image into a
 * byte array.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Renbevio.Common;

namespace Renbevio.Presentation.PlatformIntegration
{
    public interface IPhotoPickerTask
    {
        Task<IList<Renbevio.Common.GenericImage>> TakePhotos();
        Task<IList<Renbevio.Common.GenericImage>> PickPhotos();

        byte[] BitmapToBytes(Renbevio.Common.GenericImage img);

    }
}
