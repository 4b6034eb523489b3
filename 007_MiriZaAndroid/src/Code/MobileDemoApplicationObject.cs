/*
 * Creates a demo technician by calling the MobileDemo web service synchronously and returning its
 * string result unchanged.
 */
using GarviLio.Core.ApplicationObjects;
using MvvmCross.Platform.Core;
using MiriZa.Android.MobileDemoWebService;

namespace MiriZa.Android.Code
{
    public class MobileDemoApplicationObject : MvxMainThreadDispatchingObject, IMobileDemoInterface
    {
        #region Public Methods

        public string CreateTech()
        {
            var ws = new MobileDemoWebService.MobileDemoWebService130000();
            return ws.CreateTech();
        }

        #endregion
    }
}
