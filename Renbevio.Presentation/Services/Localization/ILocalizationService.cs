namespace Renbevio.Presentation.Services.Localization
{
    /// <summary>
    /// The language the app shows its texts and addresses in.
    /// </summary>
    public interface ILocalizationService
    {
        /// <summary>
        /// Two-letter ISO code of the language.
        /// </summary>
        string GetIsoCode();
    }
}
