/*
 * Has MvvmCross setup load the Json plugin on Android through its PluginLoader.
 */
using MvvmCross.Platform.Plugins;

namespace BrilaRix.Droid.Bootstrap
{
	public class JsonPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.Json.PluginLoader>
	{
	}
}
