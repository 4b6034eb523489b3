/*
 * Sets up the MvvmCross app: every creatable type whose name ends in Service is registered as a
 * lazy singleton under its interfaces, then FirstViewModel becomes the start screen.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;

using IxnoRia.ViewModels;

namespace IxnoRia
{
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            RegisterAppStart<FirstViewModel>();
        }
    }
}
