using Renbevio.Business.Common.TechnicalServices;

namespace Renbevio.IOS.Background
{
    /// <summary>
    /// The app's work while in the background.
    /// </summary>
    public class SupportBackgroundService : ISupportBackgroundService
    {
    }
}
