/*
 * Sets up the MvvmCross application: creatable types in this assembly whose names end in "Service"
 * are registered by their interfaces as lazy singletons, the File and ResourceLoader plugins are
 * loaded, the tech group data store is registered, and WelcomeViewModel becomes the first screen.
 */
using System;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.File;
using MvvmCross.Platform.IoC;
using MvvmCross.Plugins.ResourceLoader;
using MvvmCross.Platform;

namespace SolteRex.Core
{
	public class App : MvxApplication
    {
		public override void Initialize()
		{
			base.CreatableTypes()
				.EndingWith("Service")
				.AsInterfaces()
				.RegisterAsLazySingleton();
			
			MvvmCross.Plugins.File.PluginLoader.Instance.EnsureLoaded();
			MvvmCross.Plugins.ResourceLoader.PluginLoader.Instance.EnsureLoaded();
		
			// Lazy registration defers building TechGroupDataStore until ITechGroupDataStore is
			// first resolved.
			Mvx.LazyConstructAndRegisterSingleton<Models.ITechGroupDataStore, Models.TechGroupDataStore>();
			RegisterAppStart<ViewModels.WelcomeViewModel>();
		}
	}

    public class TraceEx
    {
        public const string Tag = "GarviLio";

        public static void Info(string message, params object[] args)
        {
        }

        public static void Warn(string message, params object[] args)
        {
        }

        public static void Error(string message, params object[] args)
        {
        }

        public static void Error(Exception ex, string place)
        {
            // Walks from the given exception through each InnerException until null, outermost
            // first.
            for (Exception e = ex; e != null; e = e.InnerException)
            {
            }
        }
    }
}
