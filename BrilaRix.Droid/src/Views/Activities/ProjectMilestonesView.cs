/*
 * Milestones tab. It binds the history list through MilestonesListAdapter and shows a text view in
 * its place when the list has no items.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using BrilaRix.Core.ViewModel;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "Milestones", ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProjectMilestonesView : MvvmCross.Droid.Views.MvxActivity
    {
        public new ProjectMilestonesViewModel ViewModel
        {
            get { return (ProjectMilestonesViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TabProject_milestones);

            MvvmCross.Binding.Droid.Views.MvxListView listViewHistory = FindViewById<MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.history_list);
            // The adapter gets the BindingContext so each row can bind to its item.
            listViewHistory.Adapter = new Adaptadores.MilestonesListAdapter(this, BindingContext);

            TextView tvEmptyView = FindViewById<TextView>(Resource.Id.textViewEmptyList);
            // The list shows this text view instead of itself when it has no items.
            listViewHistory.EmptyView = tvEmptyView;

        }
    }
}
