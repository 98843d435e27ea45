/*
 * Backs the project detail screen, whose information, milestones, team and my-tasks sections each
 * bind to a child view model built in the constructor. The project to show is not passed as a
 * navigation parameter. It is read from the static Project property, which the list screen assigns
 * just before navigating.
 */
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Core.Service;
using BrilaRix.Core.ViewModel.Facade;
using MvvmCross.Core.ViewModels;

namespace BrilaRix.Core.ViewModel
{
    public class ProjectDetailsViewModel : MvxViewModel
    {
        private ProjectService _service;
        private ProjectInformationViewModel _projectInformationViewModel;
        private ProjectMilestonesViewModel _projectMilestonesViewModel;
        private ProjectTeamViewModel _projectTeamViewModel;
        private ProjectMyTasksViewModel _projectMyTaskViewModel;

        public class Parametro
        {
            public string ProjectJson { get; set; }
        }

        /// <summary>
        /// Static, so every instance shares one value. A new assignment replaces the project for
        /// any detail screen created afterwards.
        /// </summary>
        public static Project Project { get; set; }

        /// <summary>
        /// Each child setter raises its own change notification, so a view bound here picks up a
        /// replaced section.
        /// </summary>
        public ProjectInformationViewModel ProjectInformationViewModel
        {
            get { return _projectInformationViewModel; }
            set
            {
                _projectInformationViewModel = value;
                RaisePropertyChanged(() => ProjectInformationViewModel);
            }
        }

        public ProjectMilestonesViewModel ProjectMilestonesViewModel
        {
            get { return _projectMilestonesViewModel; }
            set
            {
                _projectMilestonesViewModel = value;
                RaisePropertyChanged(() => ProjectMilestonesViewModel);
            }
        }

        public ProjectTeamViewModel ProjectTeamViewModel
        {
            get { return _projectTeamViewModel; }
            set
            {
                _projectTeamViewModel = value;
                RaisePropertyChanged(() => ProjectTeamViewModel);
            }
        }

        public ProjectMyTasksViewModel ProjectMyTaskViewModel
        {
            get { return _projectMyTaskViewModel; }
            set
            {
                _projectMyTaskViewModel = value;
                RaisePropertyChanged(() => ProjectMyTaskViewModel);
            }
        }

        MvxCommand _logoutCommand;
        public MvxCommand LogoutCommand
        {
            get
            {
                if (_logoutCommand == null)
                {
                    // Created once with the command and captured by its lambda, which logs out
                    // with this view model as the source.
                    ViewModelNavigationFacade navigationFacade = new ViewModelNavigationFacade();
                    _logoutCommand = new MvxCommand(() =>
                    {
                        navigationFacade.Logout(this);
                    });
                }
                return _logoutCommand;
            }
        }

        public ProjectDetailsViewModel()
        {
            _service = new ProjectService();
            // The children are created in the constructor, so the section properties are non-null
            // as soon as the view model exists.
            this.ProjectInformationViewModel = new ProjectInformationViewModel();
            this.ProjectMilestonesViewModel = new ProjectMilestonesViewModel();
            this.ProjectTeamViewModel = new ProjectTeamViewModel();
            this.ProjectMyTaskViewModel = new ProjectMyTasksViewModel();
        }
    }
}
