/*
 * Team tab. It binds the team list with TeamListAdapter only when contacts access is granted,
 * shows a text view when the list has nothing to show, and starts other Activities without
 * animation.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using BrilaRix.Core.ViewModel;
using BrilaRix.Droid.Adaptadores;
using Android.Support.V4.Content;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "Team", ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProjectTeamView : MvvmCross.Droid.Views.MvxActivity
    {
        public new ProjectTeamViewModel ViewModel
        {
            get { return (ProjectTeamViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TabProject_Team);

            var teamList = FindViewById<MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.team_list);

            // Without contacts access the list gets no adapter, and the empty view shows instead.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ReadContacts) == Permission.Granted)
                teamList.Adapter = new TeamListAdapter(this, BindingContext);

            TextView tvEmptyView = FindViewById<TextView>(Resource.Id.textViewEmptyList);
            teamList.EmptyView = tvEmptyView;
        }

        public override void StartActivity(Intent intent)
        {
            // SetFlags replaces any flags the caller put on the Intent with NoAnimation alone.
            intent.SetFlags(ActivityFlags.NoAnimation);
            base.StartActivity(intent);
        }
    }
}
