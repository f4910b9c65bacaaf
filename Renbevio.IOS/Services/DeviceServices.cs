using Renbevio.Business.Common.TechnicalServices;

namespace Renbevio.IOS.Services
{
    /// <summary>
    /// The iPhone the app runs on.
    /// </summary>
    public class IOSDeviceService : IDeviceService
    {
    }

    /// <summary>
    /// Asks the rider to rate the app.
    /// </summary>
    public class PDRatingService : IRatingService
    {
    }
}
