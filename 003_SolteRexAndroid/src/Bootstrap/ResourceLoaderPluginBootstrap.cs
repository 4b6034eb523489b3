/*
 * Lets MvvmCross setup find and load the ResourceLoader plugin through its PluginLoader.
 */
using MvvmCross.Plugins.ResourceLoader;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class ResourceLoaderPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
