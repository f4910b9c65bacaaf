using MvvmCross.Plugin.File;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    /// <summary>
    /// Contract for app settings and the trip planner URL.
    /// </summary>
    public interface ISettingsService
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<SettingsModel> GetSettings();

        /// <summary>
        /// Synchronous, unlike GetSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        string GetTripPlanUrl();

        /// <summary>
        /// Raised when the device turns between portrait and landscape; settings that do not
        /// follow the device never raise it.
        /// </summary>
        event System.Action OrientationChanged;

    }
}
