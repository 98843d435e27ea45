/*
 * Exposes the team of the project held statically by ProjectDetailsViewModel, read once in the
 * constructor. Unlike the other properties here, the Team setter raises no property-change
 * notification.
 */
using Syvotec.MobileFramework.Core.ViewModel;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Service;
using System.Collections.Generic;

namespace BrilaRix.Core.ViewModel
{
    public class ProjectTeamViewModel : BaseViewModel<ProjectService, Project>
    {
        IList<User> _team;

        public IList<User> Team
        {
            set
            {
                _team = value;
            }
            get
            {
                return _team;
            }
        }

        public ProjectTeamViewModel()
        {
            InicializaLista();
        }

        void InicializaLista()
        {
            Team = ProjectDetailsViewModel.Project.Team;
        }
    }
}
