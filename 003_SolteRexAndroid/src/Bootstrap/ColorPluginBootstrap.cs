/*
 * Lets MvvmCross setup find and load the Color plugin through its PluginLoader.
 */
using MvvmCross.Plugins.Color;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class ColorPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
