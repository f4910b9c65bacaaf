/*
 * Declares one generic HTTP call. The caller supplies a URL, a System.Net.Http.HttpMethod and an
 * optional data object, and awaits a TResult restricted to reference types.
 */
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    public interface IRestService
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<TResult> MakeApiCall<TResult>(string url, System.Net.Http.HttpMethod method, object data = null)
        where TResult : class;
    }
}
