/*
 * Sets up the MvvmCross app by registering AppStart as the startup singleton and wiring the JSON
 * converter type.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Json;
using MvvmCross.Platform.Plugins;
using MvvmCross.Platform.Platform;

namespace BrilaRix.Core
{
    public class CoreApp : MvxApplication
    {
        public override void Initialize()
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new AppStart());
        }

        public override void LoadPlugins(IMvxPluginManager pluginManager)
        {
            base.LoadPlugins(pluginManager);
            // FavoriteProjectsViewModel resolves this to serialize settings before logging out.
            Mvx.RegisterType<IMvxJsonConverter, MvxJsonConverter>();
        }
    }
}
