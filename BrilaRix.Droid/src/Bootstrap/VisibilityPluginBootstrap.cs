/*
 * Has MvvmCross setup load the Visibility plugin on Android through its PluginLoader.
 */
using MvvmCross.Platform.Plugins;

namespace BrilaRix.Droid.Bootstrap
{
	public class VisibilityPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.Visibility.PluginLoader>
	{
	}
}
