/*
 * Sets up the Android host for the MvvmCross app. It creates the core application and sets the
 * shared web-service address, then wires session control, the local SQLite database and a
 * connectivity listener before the framework's own initialization runs. The static flags are read
 * by screens such as MyProjectsView.
 */
using System;

using Android.Content;

using MvvmCross.Droid.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Plugins;
using MvvmCross.Droid.Views;

using Syvotec.MobileFramework.Droid.Util;
using Syvotec.MobileFramework.Core.Service;

using BrilaRix.Core;
using BrilaRix.Core.Service;
using BrilaRix.Core.Util;
using BrilaRix.Droid.LocalRepository;
using BrilaRix.Core.LocalRepository;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;
using System.IO;
using BrilaRix.Droid.Util.Session;
using BrilaRix.Core.Util.Session;

namespace BrilaRix.Droid
{
    public class Setup : MvxAndroidSetup
    {
        /// <summary>
        /// Read by MyProjectsView: true loads the ad banner, false collapses its layout.
        /// </summary>
        public static Boolean IsFree = true;
        public static Boolean IsTest = false;

        public Setup(Context applicationContext) : base(applicationContext)
        {

        }

        protected override IMvxApplication CreateApp()
        {
            return new CoreApp();
        }

        public override void Initialize()
        {
            // Falls back to a fixed default address when the environment variable is unset.
            Syvotec.MobileFramework.Core.Configuracoes.AppConfig.UrlWebService = System.Environment.GetEnvironmentVariable("BRILARIX_WEBSERVICE_URL") ?? "https://service.projectsync.example";
            InicializaControleSessao();
            ConfiguraRepositorioLocal();
            ConfiguraInternetListener();

            // Runs last, so session, database settings and listener are in place before the base
            // setup builds the app through CreateApp.
            base.Initialize();
        }

        private void InicializaControleSessao()
        {
            ControleSessaoAndroid controleSessaoAndroid = new ControleSessaoAndroid(ApplicationContext, "PPMFast");
            ControleSessao.Instance.ControleSessaoNativo = controleSessaoAndroid;
        }

        private void ConfiguraRepositorioLocal()
        {
            // The database file lives in the app's personal folder. This path and the Android
            // SQLite platform are static settings the core repository reads.
            Config.CaminhoBancoDadosLocal = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PPMFast.db");
            Config.SQLitePlatform = new SQLitePlatformAndroid();
            FacadeLocalRepository.RemoveBancoLocal = new RemoveBancoLocalAndroid();
        }

        private void ConfiguraInternetListener()
        {
            // Acts only once local favorites exist. When connected with no sync running, periodic
            // sync starts. In every other case, including loss of connection, sync is cancelled.
            // The handler is never removed.
            Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged += (object sender, Plugin.Connectivity.Abstractions.ConnectivityChangedEventArgs args) =>
            {
                if (new ProjectService().IsFavoritosLocaisPreenchidos())
                {
                    if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected && !SincronizadorDados.Instance.IsAtivo)
                    {
                        SincronizadorDados.Instance.IniciaSincronizacaoPorPeriodo();
                    }
                    else
                    {
                        SincronizadorDados.Instance.CancelaSincronizacao();
                    }
                }
            };
        }
    }
}
