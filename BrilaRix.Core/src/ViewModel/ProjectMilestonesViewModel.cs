/*
 * Publishes the milestones of the project held statically by ProjectDetailsViewModel. They are
 * loaded once in the constructor, so that project must already be set when this view model is
 * created.
 */
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using BrilaRix.Core.Service;
using BrilaRix.Core.Modelo.POCO;

namespace BrilaRix.Core.ViewModel
{
    public class ProjectMilestonesViewModel : MvxViewModel
    {
        private IList<Task> _milestones;

        public IList<Task> Milestones
        {
            set
            {
                _milestones = value;
                RaisePropertyChanged(() => Milestones);
            }
            get
            {
                return _milestones;
            }
        }

        public ProjectMilestonesViewModel()
        {
            InicializaLista();
        }

        void InicializaLista()
        {
            // Goes through the property setter, so bound views are notified of the loaded list.
            Milestones= ProjectDetailsViewModel.Project.GetMilestones();
        }
    }
}
