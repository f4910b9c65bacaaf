/*
 * Login screen view model: the view writes Email and Password, and the Login command checks them
 * with the profile service. On success, or when the rider skips, it navigates to the map and then
 * closes itself. On failure it shows an error message and stays open. Register opens the
 * registration screen and leaves the login screen open.
 */
using System;
using System.Windows.Input;
using Renbevio.Business.Services;
using Renbevio.Common;
using Renbevio.Presentation.Framework;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.ViewModels
{
    public class LoginViewModel : MvxViewModel
    {
        private readonly IProfileService _profileService;
        private readonly IMessageService _msgService;
        private readonly IMvxNavigationService _navigationService;
        private string _email;
        private string _pass;

        public LoginViewModel(IProfileService profileService, IMessageService msgService, IMvxNavigationService navService)
        {
            _profileService = profileService;
            _msgService = msgService;
            _navigationService = navService;

            // Each command is built once here. Login and Skip run async void methods, so the
            // command returns before navigation finishes.
            Login = new MvxCommand(TryLogin);
            Register = new MvxCommand(() => _navigationService.Navigate<RegisterViewModel>());
            Skip = new MvxCommand(SkipLogin);
        }

        private async void SkipLogin()
        {
            await _navigationService.Navigate<MapViewModel>();
            // Closing after the navigate call removes the login screen once the map has been
            // shown.
            await _navigationService.Close(this);
        }

        public ICommand Register { get; }
        public ICommand Login { get; }

        public ICommand Skip { get; }

        /// <summary>
        /// Email and password reach this method only through the Email and Password
        /// properties, so either is null if the view never set it.
        /// </summary>
        private async void TryLogin()
        {
            // Any non-null result from Login counts as success. A null result sends the rider to
            // the error branch.
            var login = await _profileService.Login(_email, _pass) != null;
            if (login)
            {
                // The profile is loaded before navigation to the map begins.
                _profileService.GetCurrentProfile();
                await _navigationService.Navigate<MapViewModel>();
                await _navigationService.Close(this);
            }
            else
            {
                await _msgService.Show("Error", "Email or password are incorrect");
            }

        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string Password
        {
            get { return _pass; }
            set { _pass = value; }
        }

    }
}
