/*
 * Has MvvmCross setup load the PhoneCall plugin on Android through its PluginLoader.
 */
using MvvmCross.Platform.Plugins;

namespace BrilaRix.Droid.Bootstrap
{
	public class PhoneCallPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.PhoneCall.PluginLoader>
	{
	}
}
