/*
 * Declares a static class meant for extension methods; it holds no members.
 */
using Renbevio.Common.Google;

namespace Renbevio.Common.Extensions
{
    public static class GeocodedAddressExtensions
    {
    }
}
