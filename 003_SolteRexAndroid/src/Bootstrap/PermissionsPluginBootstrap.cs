/*
 * Empty: the MvvmCross base class loads the permissions plugin through PluginLoader.
 */
using melleLor.MvvmCross.Permissions.Core;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class PermissionsPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
