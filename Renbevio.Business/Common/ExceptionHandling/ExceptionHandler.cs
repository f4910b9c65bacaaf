namespace Renbevio.Business.Common.ExceptionHandling
{
    public interface IExceptionHandler
    {
    }

    /// <summary>
    /// What Setup registers under IExceptionHandler; it holds nothing.
    /// </summary>
    public class ExceptionHandler : IExceptionHandler
    {
    }
}
