/*
 * My Tasks tab. It gives the view model an action that opens the task detail dialog for the
 * selected task, and shows a text view when the list has no items.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using BrilaRix.Core.ViewModel;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "My Task", ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProjectMyTasksView : MvvmCross.Droid.Views.MvxActivity
    {
        public new ProjectMyTasksViewModel ViewModel
        {
            get { return (ProjectMyTasksViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.TabProject_MyTasks);

            MvvmCross.Binding.Droid.Views.MvxListView listView = FindViewById<MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.my_tasks_list);

            // The view model calls this action to show the details of SelectedTask.
            ViewModel.ShowTaskCommandAction = () =>
            {
                Dialogs.ProjectMyTaskDialog details = FragmentManager.FindFragmentByTag<Dialogs.ProjectMyTaskDialog>("ProjectMyTaskDialog");
                // The fragment tag is looked up first, so a second dialog is not stacked while one
                // is visible. An existing but hidden one is replaced with a new dialog.
                if (details == null || !details.IsVisible)
                {
                    details = new Dialogs.ProjectMyTaskDialog(ViewModel.SelectedTask);
                    details.Show(FragmentManager, "ProjectMyTaskDialog");
                }
            };

            TextView tvEmptyView = FindViewById<TextView>(Resource.Id.textViewEmptyList);
            listView.EmptyView = tvEmptyView;
        }
    }
}
