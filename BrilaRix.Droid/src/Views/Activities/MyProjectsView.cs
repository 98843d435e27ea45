/*
 * Main project list screen, bound to MyProjectsViewModel. OnCreate binds the list to a custom
 * adapter, hands the view model a loading indicator and two error callbacks, fills the page, then
 * loads or collapses the ad banner according to Setup.IsFree. The view model stays registered with
 * the shared data synchronizer until OnDestroy removes it. One menu item clears local data and
 * returns to favorite selection; the other logs out through the view model.
 */
using System;
using System.Text;

using Android.App;
using Android.OS;
using Android.Widget;
using BrilaRix.Droid;

using MvvmCross.Droid.Views;
using BrilaRix.Core.ViewModel;
using MvvmCross.Droid.Support.V4;
using Android.Runtime;
using Android.Content;
using Android.Support.V4.App;
using Android.Views;
using MvvmCross.Plugins.Visibility;
using BrilaRix.Core.Util;
using BrilaRix.Droid.Util;
using MvvmCross.Binding.Droid.Views;
using BrilaRix.Droid.Adaptadores;
using MvvmCross.Binding.Droid.BindingContext;
using System.Timers;
using Android.Graphics.Drawables;
using BrilaRix.Core.Modelo.POCO;
using Syvotec.MobileFramework.Droid.Util.Carrega;
using Syvotec.MobileFramework.Core.Util.Carrega;
using BrilaRix.Core.Service;
using Android.Gms.Ads;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "My Projects", ClearTaskOnLaunch = true)]
    public class MyProjectsView : MvxActivity
    {
        /// <summary>
        /// Referencia do View Model.
        /// </summary>
        public new MyProjectsViewModel ViewModel
        {
            get
            {
                return (MyProjectsViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        private Handler _handler;
        /// <summary>
        /// Assigned only when Setup.IsFree is true, and OnDestroy checks the same flag before
        /// touching it.
        /// </summary>
        private AdView _mAdView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.Page_MeusProjetos);

            MvxListView listView = FindViewById<MvxListView>(Resource.Id.listv);
            listView.EmptyView = FindViewById<TextView>(Resource.Id.emptyListTextView);
            // The adapter gets this activity's binding context, so each row binds within the same
            // MvvmCross context.
            listView.Adapter = new MyProjectsListAdapter(this, (IMvxAndroidBindingContext)this.BindingContext);

            CarregamentoAndroid carregamentoAndroid = new CarregamentoAndroid(this);
            this.ViewModel.Carregamento = carregamentoAndroid;
            // These callbacks let the view model raise Android dialogs without holding the
            // activity. Both are set before PreenchePagina, so they exist whenever the page load
            // calls them.
            this.ViewModel.AbreDialogErroConexaoAction = () =>
            {
                EPMFastDroidUtil.ExibeDialogErro(this, Core.Util.Messages.GeneralMessages.ERRO_NetworkNotAvaiable);
            };

            this.ViewModel.AbreDialogErroTaskFailedAction = () =>
            {
                this.ExibeDialogErroTaskCanceled();
            };
            this.ViewModel.PreenchePagina();

            // OnDestroy checks the flag again, so both checks must see the same value for the ad
            // view to be released correctly.
            if (BrilaRix.Droid.Setup.IsFree)
            {
                this.AddBanner();
            }
            else
            {
                this.RemoveBanner();
            }
        }

        private void AddBanner()
        {
            _mAdView = FindViewById<AdView>(Resource.Id.adView);
            AdRequest.Builder adRequest = new AdRequest.Builder();
            // Test devices receive test ads: the emulator, and one device whose id comes from a
            // string resource.
            if (Setup.IsTest) 
            {
                adRequest.AddTestDevice(AdRequest.DeviceIdEmulator).AddTestDevice(this.GetString(Resource.String.TestGalaxResolution));
            }
            _mAdView.LoadAd(adRequest.Build());
        }

        private void RemoveBanner()
        {
            RelativeLayout pageLayout = (RelativeLayout)FindViewById(Resource.Id.layout_page);
            RelativeLayout adsLayout = (RelativeLayout)FindViewById(Resource.Id.adsLayout);

            RelativeLayout.LayoutParams pageLayoutParams = (RelativeLayout.LayoutParams)pageLayout.LayoutParameters;
            ViewGroup.LayoutParams adViewLayoutParams = adsLayout.LayoutParameters;

            // Removing the page's bottom margin and shrinking the ad container to zero size lets
            // the page take the area kept for the banner.
            pageLayoutParams.BottomMargin = 0;

            adViewLayoutParams.Height = 0;
            adViewLayoutParams.Width = 0;

            // The parameters are assigned back so the views lay out again with the changed values.
            pageLayout.LayoutParameters = pageLayoutParams;
            adsLayout.LayoutParameters = adViewLayoutParams;
        }

        public void ExibeDialogErroTaskCanceled()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Failed to load project data");
            alert.SetMessage("If the error persists, check the user permissions with your Project administrator.\n\n\nsupport@helpdesk.example");

            // Try again reloads the current page, and close runs the view model's logout command.
            // Touches outside the dialog do not close it.
            alert.SetPositiveButton(Core.Util.Messages.GeneralMessages.BOTAO_TryAgain, (sendAlert, args) =>
            {
                EPMFastDroidUtil.RecarregaPaginaAtual(this);
            });

            alert.SetNegativeButton(Core.Util.Messages.GeneralMessages.BOTAO_CloseApp, (sendAlert, args) =>
            {
                this.ViewModel.LogoutCommand.Execute();
            });

            // The dialog is created and shown on the UI thread because the view model may call this
            // action from a background thread.
            this.RunOnUiThread(() =>
            {
                AlertDialog dialog = alert.Create();
                dialog.SetCanceledOnTouchOutside(false);
                dialog.Show();
            });
        }

        /// <summary>
        /// Releases the ad and takes this screen's view model off the synchronizer, which would
        /// otherwise keep it for the life of the process.
        /// </summary>
        protected override void OnDestroy()
        {
            if (Setup.IsFree)
                _mAdView.Destroy();

            SincronizadorDados.Instance.RemoveObservador(this.ViewModel);
            base.OnDestroy();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.menu_show_settings, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Intent configIntent;
            switch (item.ItemId)
            {
                // Sync observers are removed and sync is cancelled first, so nothing runs against
                // the removed data; then the local database is deleted and FavoriteProjectsView
                // opened as a new task.
                case (Resource.Id.action_settings):
                    SincronizadorDados.Instance.RemoveTodosObservadores();
                    SincronizadorDados.Instance.CancelaSincronizacao();
                    var favoriteProjectService = new ProjectService();
                    favoriteProjectService.RemoveBancoLocal();
                    configIntent = new Intent(this, typeof(FavoriteProjectsView));
                    configIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask | ActivityFlags.NewTask | ActivityFlags.NoHistory);
                    this.StartActivity(configIntent);
                    // The activity is not finished explicitly; ClearTask removes it together with
                    // the rest of the task.
                    return base.OnOptionsItemSelected(item);
                case (Resource.Id.action_configuracoes):
                    // This item logs out through the view model and leaves the local database in
                    // place.
                    this.ViewModel.LogoutCommand.Execute();
                    return base.OnOptionsItemSelected(item);
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
