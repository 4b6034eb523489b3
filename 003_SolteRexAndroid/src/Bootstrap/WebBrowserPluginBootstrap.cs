/*
 * Lets MvvmCross setup find and load the WebBrowser plugin through its PluginLoader.
 */
using MvvmCross.Plugins.WebBrowser;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class WebBrowserPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
