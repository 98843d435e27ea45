/*
 * Has MvvmCross setup load the PictureChooser plugin on Android through its PluginLoader.
 */
using MvvmCross.Platform.Plugins;

namespace BrilaRix.Droid.Bootstrap
{
	public class PictureChooserPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.PictureChooser.PluginLoader>
	{
	}
}
