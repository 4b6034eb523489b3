/*
 * Registers the MvvmCross File plugin loader for this Android platform.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.File;

namespace MiriZa.Android.Bootstrap
{
    public class FilePluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
