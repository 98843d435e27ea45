/*
 * Logs the user out, closes the given view model and then opens the settings screen, in that
 * order.
 */
using MvvmCross.Core.ViewModels;
using BrilaRix.Core.Service;

namespace BrilaRix.Core.ViewModel.Facade
{
    public class ViewModelNavigationFacade : MvxNavigatingObject
    {
        public void Logout(IMvxViewModel viewModelAtual)
        {
            var userService = new UserService();
            userService.Logout();

            Close(viewModelAtual);

            ShowViewModel<SettingsViewModel>();
        }
    }
}
