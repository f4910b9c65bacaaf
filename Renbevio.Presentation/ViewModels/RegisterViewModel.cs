using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Renbevio.Business.Services;
using Renbevio.Sqlite;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// Sign-up screen: keeps the rider's email as the profile on the device, then goes back to
    /// login.
    /// </summary>
    public class RegisterViewModel : MvxViewModel
    {
        private readonly IProfileService _profileService;
        private readonly IMvxNavigationService _navigationService;

        public RegisterViewModel(IProfileService profileService, IMvxNavigationService navService)
        {
            _profileService = profileService;
            _navigationService = navService;
            Register = new MvxAsyncCommand(async () =>
            {
                await _profileService.CreateProfile(new Profile { Login = Email });
                await _navigationService.Close(this);
            }, () => !string.IsNullOrEmpty(Email));
        }

        private string _email;

        /// <summary>
        /// Each change asks the register command again whether it can run.
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; Register.RaiseCanExecuteChanged(); }
        }

        public IMvxAsyncCommand Register { get; }
    }
}
