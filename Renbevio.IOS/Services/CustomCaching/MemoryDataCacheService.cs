namespace Renbevio.IOS.Services.CustomCaching
{
    public interface IDataCacheService
    {
    }

    /// <summary>
    /// What Setup registers under IDataCacheService; nothing resolves it.
    /// </summary>
    public class MemoryDataCacheService : IDataCacheService
    {
    }
}
