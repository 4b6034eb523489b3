/*
 * Lets MvvmCross setup find and load the PhoneCall plugin through its PluginLoader.
 */
using MvvmCross.Plugins.PhoneCall;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class PhoneCallPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
