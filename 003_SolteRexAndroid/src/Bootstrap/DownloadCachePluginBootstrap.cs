/*
 * Lets MvvmCross setup find and load the DownloadCache plugin through its PluginLoader.
 */
using MvvmCross.Plugins.DownloadCache;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class DownloadCachePluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
