/*
 * Bootstraps the MvvmCross Android app: the framework calls these overrides on one Setup instance
 * to build the core App, the IoC registrations, the value converter list, the plugins and the view
 * presenter. The constructor first marks RenbedorViewModel as running on Android as a mobile app.
 * InitializeFirstChance registers the canvas size service ahead of its base step. InitializeIoC
 * lets the base build the container before InitAppObjects registers one shared instance per
 * service interface. The presenter handed to the framework is also put in the container as
 * IFragmentPresenter.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform.Platform;
using System.Reflection;
using LanvaVex.ViewModels;
using MvvmCross.Platform;
using SolteRex.Core.Services;
using MvvmCross.Core.ViewModels;
using SolteRex.Core.Converters;
using MvvmCross.Platform.Plugins;
using MvvmCross.Droid.Views;
using MiriZa.Android.Code;
using GarviLio.Core.ApplicationObjects;
using RalroVo.PortableCompat;
using LanvaVex.ApplicationObjects;
using SolteRex.Android.Code;

namespace SolteRex.Android
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext) : base(applicationContext)
        {
            // Static flags shared by every RenbedorViewModel; they are set here, before any
            // override of this setup runs, so view models created later see Android and Mobile.
            RenbedorViewModel.OperatingSystem = RenbedorViewModel.OSType.Android;
            RenbedorViewModel.ApplicationType = RenbedorViewModel.AppType.Mobile;
        }

        protected override IMvxApplication CreateApp()
        {
            return new Core.App();
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }

        protected override void InitializeIoC()
        {
            // Writes an info line to the Android log under the GarviLio tag, marking when
            // container setup starts.
            global::Android.Util.Log.Info("GarviLio", "Setup.InitializeIoC");

            // The base call creates the IoC container, and the Mvx.RegisterSingleton calls in
            // InitAppObjects need it to exist, so this order must stay.
            base.InitializeIoC();

            //Initialize non-UI application objects the replace the dependency injection interfaces

            InitAppObjects();
        }

        protected override void InitializeFirstChance()
        {
            // Registered before the base first-chance step, so the Android canvas size can already
            // be resolved while that step runs.
            Mvx.RegisterSingleton<ICanvasSize>(new DroidCanvasSize());

            base.InitializeFirstChance();
        }

        /// <summary>
        /// Each call binds an interface to one instance created right here, and every later resolve
        /// of that interface gets that same instance.
        /// </summary>
        private void InitAppObjects()
        {
            Mvx.RegisterSingleton<IMobileDemoInterface>(new MobileDemoApplicationObject());
            Mvx.RegisterSingleton<IEncryptionInterface>(new EncryptionApplicationObject());
            Mvx.RegisterSingleton<ISettingsProvider>(new SettingsApplicationObject());
            Mvx.RegisterSingleton<IUtilitiesWebService>(new UtilitiesWebServiceWrapper());
            Mvx.RegisterSingleton<IAppInitializer>(new AppInitializer());
            Mvx.RegisterSingleton<ICacheDataStore>(new CacheDataStore());
        }

        /// <summary>
        /// MvvmCross looks in the returned assemblies for value converters used in bindings; each
        /// entry is the assembly holding the named converter type, and a new list is built on every
        /// get.
        /// </summary>
        protected override IEnumerable<Assembly> ValueConverterAssemblies
        {
            get
            {
                var toReturn = new List<Assembly>();

                toReturn.Add(typeof(DateValueConverter).Assembly);
                toReturn.Add(typeof(EmptinessToVisibilityValueConverter).Assembly);
                toReturn.Add(typeof(GetEmptinessToBooleanValueConverter).Assembly);
                toReturn.Add(typeof(IntColorValueConverter).Assembly);
                toReturn.Add(typeof(IntInverseColorValueConverter).Assembly);
                toReturn.Add(typeof(InverseBooleanValueConverter).Assembly);
                toReturn.Add(typeof(MinutesToHoursValueConverter).Assembly);
                toReturn.Add(typeof(MoneyDollarValueConverter).Assembly);
                toReturn.Add(typeof(MoneyValueConverter).Assembly);
                toReturn.Add(typeof(NotEmptinessToBooleanValueConverter).Assembly);
                toReturn.Add(typeof(NotEmptinessToVisibilityValueConverter).Assembly);
                toReturn.Add(typeof(PriceValueConverter).Assembly);
                toReturn.Add(typeof(StringFormatValueConverter).Assembly);
                // The Visibility and Color plugin assemblies are listed so their converters can be
                // used in bindings too; the plugins themselves are loaded in LoadPlugins.
                toReturn.Add(typeof(MvvmCross.Plugins.Visibility.MvxVisibilityValueConverter).Assembly);
                toReturn.Add(typeof(MvvmCross.Plugins.Color.MvxRGBAValueConverter).Assembly);

                return toReturn;
            }
        }

        public override void LoadPlugins(IMvxPluginManager pluginManager)
        {
            pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.Visibility.PluginLoader>();
            pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.Color.PluginLoader>();
            pluginManager.EnsurePluginLoaded<dESCO.MvvmCross.Plugins.DocumentDisplayer.PluginLoader>();
            pluginManager.EnsurePluginLoaded<dESCO.MvvmCross.Plugins.SMS.PluginLoader>();
            pluginManager.EnsurePluginLoaded<dESCO.MvvmCross.Permissions.Core.PluginLoader>();
            pluginManager.EnsurePluginLoaded<dESCO.MvvmCross.Plugins.Dialog.PluginLoader>();
            pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.DownloadCache.PluginLoader>();

            base.LoadPlugins(pluginManager);
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // One instance serves two roles: it is returned to the framework as the view presenter
            // and registered as IFragmentPresenter, so both paths act on the same presenter.
            var toReturn = new FragmentPresenter();
            Mvx.RegisterSingleton<IFragmentPresenter>(toReturn);
            return toReturn;
        }
    }
}
