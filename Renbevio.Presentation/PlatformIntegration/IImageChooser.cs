using System.Threading.Tasks;

namespace Renbevio.Presentation.PlatformIntegration
{
    /// <summary>
    /// Platform-specific prompt for choosing where a picture comes from.
    /// </summary>
    public interface IImageChooser
    {
        /// <summary>
        /// Shows a display alert with the 2 options given and returns the selected option value. 0 is returned if nothing was selected.
        /// </summary>
        // gallery = 1, camera = 2
        Task<int> ChoosePictureOrigin(string gallery, string camera);
    }
}
