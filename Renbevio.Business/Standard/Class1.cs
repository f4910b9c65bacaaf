/*
 * Declares an empty public class with no members.
 */
namespace Renbevio.Business.Standard
{
    public class Class1
    {
    }
}
