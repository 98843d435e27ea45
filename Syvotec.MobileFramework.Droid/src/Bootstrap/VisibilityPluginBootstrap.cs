/*
 * Makes MvvmCross load the Visibility plugin through an empty bootstrap action.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Visibility;

namespace Syvotec.MobileFramework.Droid.Bootstrap
{
    public class VisibilityPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
