/*
 * Lets MvvmCross setup find and load the Visibility plugin through its PluginLoader.
 */
using MvvmCross.Plugins.Visibility;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class VisibilityPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
