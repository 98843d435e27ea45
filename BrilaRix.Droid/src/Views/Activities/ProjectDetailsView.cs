/*
 * Tab screen for one project. Four tabs (Information, Milestones, Team, My Tasks) each host the
 * view for a child view model of ProjectDetailsViewModel. The static AbaAtual records the tab last
 * selected and reopens it the next time this screen is created. Free builds load an ad banner
 * whose lifecycle follows the Activity; other builds collapse the banner area. The overflow menu
 * either drops the local project data and returns to favorites, or logs out and opens settings.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Gms.Ads;
using Android.Widget;
using static MvvmCross.Droid.Views.MvxChildViewModelOwnerExtensions;
using MvvmCross.Droid.Views;
using Android.Runtime;
using Android.Content;
using BrilaRix.Droid.Enumeracao;
using BrilaRix.Core.Service;
using BrilaRix.Core.ViewModel;
using BrilaRix.Droid.Util;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "Project Details", ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProjectDetailsView : MvxTabActivity
    {
        private AdView _mAdView;
        /// <summary>
        /// Static, so every instance shares it for the whole life of the process. It changes only
        /// when the user switches tabs.
        /// </summary>
        public static Aba AbaAtual { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ActivityProjectSettings);

            // Each tab gets a custom indicator view from the Tab layout instead of a plain text
            // label.
            View tabViewInformation = CreateTabView(this, "Information");
            var tabSpecInformation = TabHost.NewTabSpec("Information");
            tabSpecInformation.SetIndicator(tabViewInformation);
            // CreateIntentFor builds an Intent for the view that matches the child view model, and
            // the TabHost starts that view inside the tab.
            tabSpecInformation.SetContent(this.CreateIntentFor(ViewModel.ProjectInformationViewModel));
            TabHost.AddTab(tabSpecInformation);

            View tabViewMilestones = CreateTabView(this, "Milestones");
            var tabSpecMilestones = TabHost.NewTabSpec("Milestones");
            tabSpecMilestones.SetIndicator(tabViewMilestones);
            tabSpecMilestones.SetContent(this.CreateIntentFor(ViewModel.ProjectMilestonesViewModel));
            TabHost.AddTab(tabSpecMilestones);

            View tabViewTeam = CreateTabView(this, "Team");
            var tabSpecTeam = TabHost.NewTabSpec("Team");
            tabSpecTeam.SetIndicator(tabViewTeam);
            tabSpecTeam.SetContent(this.CreateIntentFor(ViewModel.ProjectTeamViewModel));
            TabHost.AddTab(tabSpecTeam);

            View tabViewTask = CreateTabView(this, "My Tasks");
            var tabSpecTask = TabHost.NewTabSpec("My Tasks");
            tabSpecTask.SetIndicator(tabViewTask);
            tabSpecTask.SetContent(this.CreateIntentFor(ViewModel.ProjectMyTaskViewModel));
            TabHost.AddTab(tabSpecTask);

            // (int)AbaAtual is used as a tab index, so Aba values must follow the order tabs are
            // added here: Information 0, Milestones 1, Team 2, My Tasks 3.
            if (AbaAtual != null)
                TabHost.CurrentTab = (int)AbaAtual;

            // Subscribed after the restore above, so setting CurrentTab there does not write
            // AbaAtual again.
            TabHost.TabChanged += (sender, e) => { AbaAtual = (Aba)this.TabHost.CurrentTab; };
            // A value of 0 turns off the window's enter and exit animations.
            Window.SetWindowAnimations(0);

            // _mAdView is assigned only in AddBanner. OnResume, OnPause and OnDestroy therefore
            // test Setup.IsFree again before they touch it, and IsFree must not change while the
            // Activity lives.
            if (Setup.IsFree)
                AddBanner();
            else
                RemoveBanner();
        }

        private void AddBanner()
        {
            _mAdView = FindViewById<AdView>(Resource.Id.adMob);
            var adRequestBuilder = new AdRequest.Builder();

            // Test builds mark the emulator and one device, whose id comes from a string resource,
            // as test devices.
            if (Setup.IsTest)
                adRequestBuilder.AddTestDevice(AdRequest.DeviceIdEmulator)
                                    .AddTestDevice(GetString(Resource.String.aparelhoTesteJalreroKey));

            _mAdView.LoadAd(adRequestBuilder.Build());
        }

        private void RemoveBanner()
        {
            // The banner container stays in the layout but is shrunk to 0 by 0, so nothing laid
            // out relative to it needs to change.
            var adMob = (RelativeLayout)FindViewById(Resource.Id.adMobLayout);
            var lp = adMob.LayoutParameters;
            lp.Height = 0;
            lp.Width = 0;
            adMob.LayoutParameters = lp;
        }

        private static View CreateTabView(Context context, string text)
        {
            // Inflated with no parent, because the TabHost attaches the view when the tab is
            // added.
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.Tab, null);
            TextView tv = (TextView)view.FindViewById(Resource.Id.tabsText);
            tv.Text = text;
            return view;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.OverflowDetailProjectView, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Intent intent;
            int id = item.ItemId;

            if (id == Resource.Id.menuDetalharProjetoSair)
            {
                // Sync is cancelled before the local database is removed, so it cannot write it
                // again.
                SincronizadorDados.Instance.RemoveTodosObservadores();
                SincronizadorDados.Instance.CancelaSincronizacao();
                // Runs after sync is cancelled and its observers are removed, per the note above.
                new ProjectService().RemoveBancoLocal();

                intent = new Intent(this, typeof(FavoriteProjectsView));
                // NewTask together with ClearTask empties the task, so favorites becomes its only
                // Activity. NoHistory keeps favorites off the stack once the user leaves it.
                intent.AddFlags(ActivityFlags.NewTask
                                 | ActivityFlags.ClearTask
                                 | ActivityFlags.NoHistory
                                 | ActivityFlags.ClearTop);
                StartActivity(intent);
            }
            else if (id == Resource.Id.menuDetalharProjetoSettings)
            {
                intent = new Intent(this, typeof(SettingsView));
                // Logout runs before the settings screen starts, so that screen opens with no
                // session.
                new UserService().Logout();
                intent.AddFlags(ActivityFlags.NewTask
                                 | ActivityFlags.ClearTask
                                 | ActivityFlags.NoHistory
                                 | ActivityFlags.ClearTop);
                StartActivity(intent);
                // ClearTask already removes this Activity; Finish also ends it directly.
                this.Finish();
            }
            // The base result is returned whichever item was chosen, handled or not.
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Paused and resumed with the Activity, so the ad does not keep working while the
            // screen is hidden.
            if (Setup.IsFree)
                _mAdView.Resume();
        }

        protected override void OnPause()
        {
            if (Setup.IsFree)
                _mAdView.Pause();

            base.OnPause();
        }

        protected override void OnDestroy()
        {
            if (Setup.IsFree)
                _mAdView.Destroy();

            base.OnDestroy();
        }

        public new ProjectDetailsViewModel ViewModel
        {
            get { return (ProjectDetailsViewModel)base.ViewModel; }
        }
    }
}
