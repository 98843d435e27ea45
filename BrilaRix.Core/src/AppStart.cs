/*
 * Chooses the first screen at launch. A user without a logged-in session goes to settings. A
 * logged-in user goes to the projects screen when favorites are already selected, or to the
 * favorites picker otherwise.
 */
using MvvmCross.Core.ViewModels;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util.Session;
using BrilaRix.Core.ViewModel;

namespace BrilaRix.Core
{
    public class AppStart : MvxNavigatingObject, IMvxAppStart
    {
        public void Start(object hint = null)
        {
            if (ControleSessao.Instance.IsUsuarioLogado())
            {
                var projectService = new ProjectService();
                if (projectService.IsFavoritosSelecionados())
                {
                    ShowViewModel<MyProjectsViewModel>();
                }
                else
                {
                    ShowViewModel<FavoriteProjectsViewModel>();
                }
            }
            else
            {
                ShowViewModel<SettingsViewModel>();
            }
        }
    }
}
