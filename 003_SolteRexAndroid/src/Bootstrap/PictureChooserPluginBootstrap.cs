/*
 * Lets MvvmCross setup find and load the PictureChooser plugin through its PluginLoader.
 */
using MvvmCross.Plugins.PictureChooser;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class PictureChooserPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
