using MvvmCross;

namespace Renbevio.IOS
{
    /// <summary>
    /// The app's services as the IoC container holds them.
    /// </summary>
    public static class MvxRemoteBusIoCConfiguration
    {
        public static T Resolve<T>() where T : class
        {
            return Mvx.IoCProvider.Resolve<T>();
        }
    }
}
