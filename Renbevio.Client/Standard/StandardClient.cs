/*
 * Declares an empty class with no members, fields or behavior.
 */
namespace Renbevio.Client.Standard
{
    public class StandardClient
    {
    }
}
