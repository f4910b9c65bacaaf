namespace Renbevio.Common
{
    /// <summary>
    /// A picture taken or picked on the device, as the platform gives it.
    /// </summary>
    public class GenericImage
    {
    }
}
