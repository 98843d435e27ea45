/*
 * Screen listing favorite projects, bound to FavoriteProjectsViewModel. On creation it gives the
 * view model an Android loading indicator, asks it to fill the page and shows placeholder text
 * when the list is empty. Its settings menu item logs the user out and restarts at SettingsView as
 * a fresh task.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using BrilaRix.Droid;

using MvvmCross.Droid.Views;
using BrilaRix.Core.ViewModel;
using MvvmCross.Droid.Support.V4;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Binding.Droid.BindingContext;
using BrilaRix.Core.Service;
using BrilaRix.Droid.Controle;
using Android.Content;
using Syvotec.MobileFramework.Droid.Util.Carrega;
using Syvotec.MobileFramework.Core.Util.Carrega;
using BrilaRix.Droid.Adaptadores;

namespace BrilaRix.Droid.Views.Activities
{
    [Activity(Label = "Favorite Projects", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true)]
    public class FavoriteProjectsView : MvxActivity
    {
        /// <summary>
        /// Referencia do View Model.
        /// </summary>
        public new FavoriteProjectsViewModel ViewModel
        {
            get
            {
                // Casts the base view model, so an InvalidCastException follows if MvvmCross
                // attached a different view model type.
                return (FavoriteProjectsViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.Page_MyProjects);

            CarregamentoAndroid carregamentoAndroid = new CarregamentoAndroid(this);
            // Set before PreenchePagina runs, so the indicator is available while the page is
            // filled.
            this.ViewModel.Carregamento = new Carregamento(carregamentoAndroid);
            this.ViewModel.PreenchePagina();

            TextView viewEmptyList = FindViewById<TextView>(Resource.Id.emptyListTextView);
            // The list view hides itself and shows this text while it has no items.
            FindViewById<MvxListView>(Resource.Id.listv).EmptyView = viewEmptyList;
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
                case Resource.Id.action_configuracoes:
                    configIntent = new Intent(this, typeof(SettingsView));
                    new UserService().Logout();
                    // ClearTask with NewTask drops every activity in the current task, so Back
                    // cannot return to screens of the logged-out session.
                    configIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask | ActivityFlags.NewTask | ActivityFlags.NoHistory);
                    this.StartActivity(configIntent);
                    this.Finish();
                    return base.OnOptionsItemSelected(item);
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
