/*
 * Has MvvmCross setup load the Email plugin on Android through its PluginLoader.
 */
using MvvmCross.Platform.Plugins;

namespace BrilaRix.Droid.Bootstrap
{
	public class EmailPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.Email.PluginLoader>
	{
	}
}
