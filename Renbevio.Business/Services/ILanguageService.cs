/*
 * Declares a single lookup that returns a string for a given key.
 */
using Renbevio.Common.Infrastructure;

using MvvmCross;

namespace Renbevio.Business.Services
{
    public interface ILanguageService
    {
        string GetString(string key);
    }
}
