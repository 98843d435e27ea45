/*
 * Lists the tasks of the current ProjectDetailsViewModel project that have no milestone and flags
 * whether that list is empty. It also lets the view react to a tapped task. The list is read once
 * in the constructor. ShowTaskCommand records the tapped task as SelectedTask and, only for tasks
 * not yet completed, invokes ShowTaskCommandAction, a callback supplied from outside.
 */
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using BrilaRix.Core.Service;
using BrilaRix.Core.Modelo.POCO;
using System;
using BrilaRix.Core.Util.Session;

namespace BrilaRix.Core.ViewModel
{
    public class ProjectMyTasksViewModel : MvxViewModel
    {
        public Action ShowTaskCommandAction { get; set;}
        private ProjectService _service;
        private IList<Task> _tasks;
        private bool _isListaVazia;
        private Task _selectedTask;
        private string _mensagemErro;
        private MvxCommand<Task> _showTaskCommand;

        public IList<Task> Tasks
        {
            set
            {
                _tasks = value;
                RaisePropertyChanged(() => Tasks);
            }
            get
            {
                return _tasks;
            }
        }
        public bool IsListaVazia
        {
            set
            {
                _isListaVazia = value;
                RaisePropertyChanged(() => IsListaVazia);
            }
            get
            {
                return _isListaVazia;
            }
        }
        public Task SelectedTask
        {
            set
            {
                _selectedTask = value;
                RaisePropertyChanged(() => SelectedTask);
            }
            get
            {
                return _selectedTask;
            }
        }
        public string MensagemErro
        {
            set
            {
                _mensagemErro = value;
                RaisePropertyChanged(() => MensagemErro);
            }
            get
            {
                return _mensagemErro;
            }
        }
        public MvxCommand<Task> ShowTaskCommand
        {
            get
            {
                // Built once on first access and reused afterwards.
                if(_showTaskCommand == null)
                {
                    _showTaskCommand = new MvxCommand<Task>(ExecuteShowTaskCommand);
                }
                return _showTaskCommand;
            }
        }

        public ProjectMyTasksViewModel()
        {
            _service = new ProjectService();
            InicializaListaTasks();
            // This must follow the load because it reads Tasks: a null list or one with 0 items
            // gives true, and 3 items give false.
            IsListaVazia = Tasks == null || Tasks.Count == 0;
        }

        void InicializaListaTasks()
        {
            Tasks = ProjectDetailsViewModel.Project.GetTasksSemMilestones();
        }

        void ExecuteShowTaskCommand(Task selectedTask)
        {
            SelectedTask = selectedTask;
            // The command expects a non-null task. SelectedTask is updated even for a completed
            // task, but the callback runs only when IsCompleted is false.
            if(!SelectedTask.IsCompleted)
            {
                // The null-conditional call skips the invocation when no callback has been
                // assigned.
                ShowTaskCommandAction?.Invoke();
            }
        }
    }
}
