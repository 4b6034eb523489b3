/*
 * Lets MvvmCross setup find and load the File plugin through its PluginLoader.
 */
using MvvmCross.Plugins.File;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class FilePluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
