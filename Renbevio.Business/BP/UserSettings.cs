namespace Renbevio.Business.BP
{
    /// <summary>
    /// Settings kept from the rider's last session.
    /// </summary>
    public class UserSettings
    {
        /// <summary>
        /// ISO code of the language addresses are shown in.
        /// </summary>
        public string AddressLang { get; set; }
    }
}
