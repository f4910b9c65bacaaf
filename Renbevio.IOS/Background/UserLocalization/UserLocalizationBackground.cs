namespace Renbevio.IOS.Background.UserLocalization
{
    public interface IUserLocalizationBackground
    {
    }

    /// <summary>
    /// Reporting of the rider's position while the app is in the background.
    /// </summary>
    public class UserLocalizationBackground : IUserLocalizationBackground
    {
    }
}
