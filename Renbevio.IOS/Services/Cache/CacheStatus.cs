namespace Renbevio.IOS.Services.Cache
{
    public interface ICacheStatus
    {
    }

    /// <summary>
    /// State of the app's local caches.
    /// </summary>
    public class CacheStatus : ICacheStatus
    {
    }
}
