/*
 * Empty: the MvvmCross base class loads the Sqlite plugin through PluginLoader.
 */
using MvvmCross.Plugins.Sqlite;
using MvvmCross.Platform.Plugins;

namespace SolteRex.Android.Bootstrap
{
    public class SqlitePluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
