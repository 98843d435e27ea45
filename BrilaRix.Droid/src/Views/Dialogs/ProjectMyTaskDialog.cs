/*
 * Dialog fragment that shows and edits one task through a TaskViewModel. The constructor builds
 * the view model with the picture chooser and copies the task's image. OnCreateView wires the
 * close and retry callbacks and a loading indicator, then binds the layout. Closing writes the
 * task back into the host activity's list, dismisses the dialog and reopens ProjectDetailsView on
 * the My Tasks tab.
 */
using System;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;

using MvvmCross.Droid.FullFragging.Fragments;
using MvvmCross.Binding.Droid.BindingContext;
using BrilaRix.Core.ViewModel;
using BrilaRix.Core.Modelo.POCO;
using BrilaRix.Droid.Adaptadores;
using MvvmCross.Plugins.PictureChooser;
using MvvmCross.Platform;
using Syvotec.MobileFramework.Core.ViewModel;
using Syvotec.MobileFramework.Core.Service;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util.Messages;
using BrilaRix.Droid.Views.Activities;
using BrilaRix.Droid.Util;

namespace BrilaRix.Droid.Views.Dialogs
{

    public class ProjectMyTaskDialog : MvxDialogFragment<TaskViewModel>
    {
        public ProjectMyTaskDialog(Task task)
        {
            this.ViewModel = new TaskViewModel(Mvx.Resolve<IMvxPictureChooserTask>());
            this.ViewModel.Objeto = task;

            if (task.Image != null)
            {
                // Each element is cast to byte into a new array; a null image leaves
                // ViewModel.Image unset.
                this.ViewModel.Image = task.Image.Select(b => (byte)b).ToArray();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            
            // The order matters: the list entry is updated while the host activity is still alive,
            // then the dialog closes, and only then is the activity finished and reopened.
            this.ViewModel.CloseTaskViewModelCommand = () =>
            {
                AtualizaListaDeTarefas();
                this.Dismiss();
                AtualizaAbaMyTasks();
            };

            this.ViewModel.ReTryTaskViewModelCommand = () =>
            {
                ExibeDialogErroTaskCanceled();
            };

            Syvotec.MobileFramework.Droid.Util.Carrega.CarregamentoAndroid carregamentoAndroid = new Syvotec.MobileFramework.Droid.Util.Carrega.CarregamentoAndroid(this.Activity);
            this.ViewModel.Carregamento = new Syvotec.MobileFramework.Core.Util.Carrega.Carregamento(carregamentoAndroid);

            Dialog.SetTitle(this.ViewModel.Objeto.Name);
            
            return this.BindingInflate(Resource.Layout.view_project_task_dialog, container);
        }

        private void AtualizaListaDeTarefas()
        {
            Task task = this.ViewModel.Objeto;
            // Requires the host to be an MvxActivity whose view model is a
            // ProjectMyTasksViewModel; otherwise the cast throws.
            ProjectMyTasksViewModel projectTaskViewModel = (ProjectMyTasksViewModel)((MvvmCross.Droid.Views.MvxActivity)Activity).ViewModel;
            // IndexOf uses the collection's equality. If the task is not found it returns -1, and
            // the indexer assignment then throws.
            int position = projectTaskViewModel.Tasks.IndexOf(task);
            projectTaskViewModel.Tasks[position] = task;
        }

        private void AtualizaAbaMyTasks()
        {
            Activity.Finish();
            // The static tab choice is set before the new ProjectDetailsView starts, so it opens
            // on My Tasks.
            ProjectDetailsView.AbaAtual = Enumeracao.Aba.MyTasks;
            Intent tasksViewIntent = new Intent(this.Activity, typeof(ProjectDetailsView));
            StartActivity(tasksViewIntent);
        }

        public void ExibeDialogErroTaskCanceled()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            alert.SetTitle("Error");
            alert.SetMessage("Failed to complete task. Do you want to try again?");

            alert.SetPositiveButton(GeneralMessages.BOTAO_TryAgain, (sendAlert, args) =>
            {
                alert.Dispose();
            });

            alert.SetNegativeButton(GeneralMessages.BOTAO_No, (sendAlert, args) =>
            {
                this.Dismiss();
            });

            AlertDialog alertDialog = alert.Create();
            alertDialog.SetCanceledOnTouchOutside(false);

            alertDialog.Show();
        }
    }
}
