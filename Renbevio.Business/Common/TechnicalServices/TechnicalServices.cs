namespace Renbevio.Business.Common.TechnicalServices
{
    /// <summary>
    /// The device the app runs on.
    /// </summary>
    public interface IDeviceService
    {
    }

    /// <summary>
    /// The work the app keeps doing while it is in the background.
    /// </summary>
    public interface ISupportBackgroundService
    {
    }

    /// <summary>
    /// Asking the rider to rate the app.
    /// </summary>
    public interface IRatingService
    {
    }
}
