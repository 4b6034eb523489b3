/*
 * Lets MvvmCross setup find and load the Email plugin through its PluginLoader.
 */
using MvvmCross.Plugins.Email;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class EmailPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
