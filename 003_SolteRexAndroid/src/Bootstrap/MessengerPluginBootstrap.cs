/*
 * Lets MvvmCross setup find and load the Messenger plugin through its PluginLoader.
 */
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class MessengerPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
